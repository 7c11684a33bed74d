/*
 * Builds a remote-model export. The parameterless constructor creates and owns the native
 * exporter, the setters forward a model, a default camera and a particle trace step count to it,
 * and three save variants write the result, each reporting success as a bool. Settings reach the
 * native object as each setter is called, so only those made before a save can affect that save.
 * dataFormatVersion is static and needs no instance.
 */
namespace Ixrivex.SelvaVan.Export {

using System;
using System.Runtime.InteropServices;

public class ExportConstantRemoteModel : IDisposable {
	private HandleRef swigCPtr;
	protected bool swigCMemOwn;

	/// <summary>
	/// Wraps an existing native pointer. cMemoryOwn decides whether Dispose deletes it, so pass
	/// false for a pointer owned elsewhere.
	/// </summary>
	public ExportConstantRemoteModel(IntPtr cPtr, bool cMemoryOwn) {
		swigCMemOwn = cMemoryOwn;
		swigCPtr = new HandleRef(this, cPtr);
	}

	public static HandleRef getCPtr(ExportConstantRemoteModel obj) {
		return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
	}

  ~ExportConstantRemoteModel() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Under a lock, deletes the native object only when this wrapper owns it, then zeroes the handle
  /// so later calls do nothing.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          expPINVOKE.delete_ExportConstantRemoteModel(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Chains to the IntPtr constructor with ownership true before checking for a pending exception,
  /// so the pointer is already stored when an error is thrown.
  /// </summary>
  public ExportConstantRemoteModel() : this(expPINVOKE.new_ExportConstantRemoteModel(), true) {
    if (expPINVOKE.SWIGPendingException.Pending) throw expPINVOKE.SWIGPendingException.Retrieve();
  }

  public static int dataFormatVersion() {
    int ret = expPINVOKE.ExportConstantRemoteModel_dataFormatVersion();
    if (expPINVOKE.SWIGPendingException.Pending) throw expPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setModel(Ixrivex.SelvaVan.UnstructGrid.UnstructGridModel model) {
    expPINVOKE.ExportConstantRemoteModel_setModel(swigCPtr, Ixrivex.SelvaVan.UnstructGrid.UnstructGridModel.getCPtr(model));
    if (expPINVOKE.SWIGPendingException.Pending) throw expPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setDefaultCamera(Ixrivex.SelvaVan.Visualization.Camera camera) {
    expPINVOKE.ExportConstantRemoteModel_setDefaultCamera(swigCPtr, Ixrivex.SelvaVan.Visualization.Camera.getCPtr(camera));
    if (expPINVOKE.SWIGPendingException.Pending) throw expPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setDefaultParticleTraceStepCount(uint stepCount) {
    expPINVOKE.ExportConstantRemoteModel_setDefaultParticleTraceStepCount(swigCPtr, stepCount);
    if (expPINVOKE.SWIGPendingException.Pending) throw expPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// save takes an output folder, while the two bundle methods each take a single file name.
  /// </summary>
  public bool save(Str outputFolder) {
    bool ret = expPINVOKE.ExportConstantRemoteModel_save(swigCPtr, Str.getCPtr(outputFolder));
    if (expPINVOKE.SWIGPendingException.Pending) throw expPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool saveBinBundle(Str fileName) {
    bool ret = expPINVOKE.ExportConstantRemoteModel_saveBinBundle(swigCPtr, Str.getCPtr(fileName));
    if (expPINVOKE.SWIGPendingException.Pending) throw expPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool saveJsBundle(Str fileName) {
    bool ret = expPINVOKE.ExportConstantRemoteModel_saveJsBundle(swigCPtr, Str.getCPtr(fileName));
    if (expPINVOKE.SWIGPendingException.Pending) throw expPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
