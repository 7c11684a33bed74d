/*
 * Exports one frame of an UnstructGridModel to a file. The constructor creates and owns a native
 * exporter for the given model and frame index, and save writes to objFilename and returns
 * success. Dispose releases the exporter once.
 */
namespace Ixrivex.SelvaVan.Export {

using System;
using System.Runtime.InteropServices;

public class ExportWavefrontObj : IDisposable {
	private HandleRef swigCPtr;
	protected bool swigCMemOwn;

	public ExportWavefrontObj(IntPtr cPtr, bool cMemoryOwn) {
		swigCMemOwn = cMemoryOwn;
		swigCPtr = new HandleRef(this, cPtr);
	}

	public static HandleRef getCPtr(ExportWavefrontObj obj) {
		return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
	}

  ~ExportWavefrontObj() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          expPINVOKE.delete_ExportWavefrontObj(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// frameIndex goes to native code without any check here. A pending native exception is thrown
  /// after the owned pointer is stored.
  /// </summary>
  public ExportWavefrontObj(Ixrivex.SelvaVan.UnstructGrid.UnstructGridModel model, uint frameIndex) : this(expPINVOKE.new_ExportWavefrontObj(Ixrivex.SelvaVan.UnstructGrid.UnstructGridModel.getCPtr(model), frameIndex), true) {
    if (expPINVOKE.SWIGPendingException.Pending) throw expPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// A pending native exception is thrown before the bool is returned, so callers see either an
  /// exception or the native success flag.
  /// </summary>
  public bool save(Str objFilename) {
    bool ret = expPINVOKE.ExportWavefrontObj_save(swigCPtr, Str.getCPtr(objFilename));
    if (expPINVOKE.SWIGPendingException.Pending) throw expPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
