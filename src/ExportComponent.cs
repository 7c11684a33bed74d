/*
 * Exposes static setup and queries for a native component: initialize takes an Instance, and the
 * other static calls read its initialization state and version information. Every static call
 * checks for a pending native exception right after returning and throws it before the result is
 * used. No constructor here creates a native object, so an instance only wraps a pointer handed to
 * the IntPtr constructor.
 */
namespace Ixrivex.SelvaVan.Export {

using System;
using System.Runtime.InteropServices;

public class ExportComponent : IDisposable {
	private HandleRef swigCPtr;
	protected bool swigCMemOwn;

	public ExportComponent(IntPtr cPtr, bool cMemoryOwn) {
		swigCMemOwn = cMemoryOwn;
		swigCPtr = new HandleRef(this, cPtr);
	}

	public static HandleRef getCPtr(ExportComponent obj) {
		return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
	}

  ~ExportComponent() {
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
          expPINVOKE.delete_ExportComponent(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public static bool isInitialized() {
    bool ret = expPINVOKE.ExportComponent_isInitialized();
    if (expPINVOKE.SWIGPendingException.Pending) throw expPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static bool initialize(Ixrivex.SelvaVan.Instance instance) {
    // getCPtr turns a null Instance into a zero handle, so null is passed on to the native
    // initialize rather than failing here.
    bool ret = expPINVOKE.ExportComponent_initialize(Ixrivex.SelvaVan.Instance.getCPtr(instance));
    if (expPINVOKE.SWIGPendingException.Pending) throw expPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static bool isEvaluationVersion() {
    bool ret = expPINVOKE.ExportComponent_isEvaluationVersion();
    if (expPINVOKE.SWIGPendingException.Pending) throw expPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static uint version() {
    uint ret = expPINVOKE.ExportComponent_version();
    if (expPINVOKE.SWIGPendingException.Pending) throw expPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Str versionString() {
    // Passes true so the new Str wrapper is marked as owning the returned native string.
    Str ret = new Str(expPINVOKE.ExportComponent_versionString(), true);
    if (expPINVOKE.SWIGPendingException.Pending) throw expPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
