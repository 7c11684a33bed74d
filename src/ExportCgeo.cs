/*
 * Wraps a native exporter built from an UnstructGridModel and a frame index, which save then
 * writes to the named file, returning success as a bool. The model constructor creates the native
 * object and marks this wrapper as its owner. Dispose, called directly or from the finalizer,
 * releases that object at most once.
 */
namespace Ixrivex.SelvaVan.Export {

using System;
using System.Runtime.InteropServices;

public class ExportCgeo : IDisposable {
	private HandleRef swigCPtr;
	protected bool swigCMemOwn;

	public ExportCgeo(IntPtr cPtr, bool cMemoryOwn) {
		swigCMemOwn = cMemoryOwn;
		swigCPtr = new HandleRef(this, cPtr);
	}

	public static HandleRef getCPtr(ExportCgeo obj) {
		return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
	}

  ~ExportCgeo() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Runs under a lock. Clearing swigCMemOwn before the delete, and zeroing the handle afterward,
  /// mean that repeated calls from Dispose and the finalizer never delete the native object twice.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          expPINVOKE.delete_ExportCgeo(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public ExportCgeo(Ixrivex.SelvaVan.UnstructGrid.UnstructGridModel model, uint frameIndex) : this(expPINVOKE.new_ExportCgeo(Ixrivex.SelvaVan.UnstructGrid.UnstructGridModel.getCPtr(model), frameIndex), true) {
    if (expPINVOKE.SWIGPendingException.Pending) throw expPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool save(Str fileName) {
    bool ret = expPINVOKE.ExportCgeo_save(swigCPtr, Str.getCPtr(fileName));
    if (expPINVOKE.SWIGPendingException.Pending) throw expPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
