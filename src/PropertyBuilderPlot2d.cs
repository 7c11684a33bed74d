/*
 * Adds entries to a PropertySetCollection from 2D overlay plots. The constructor creates and owns
 * a native builder tied to the given collection, and each addFromPlot2d call passes one
 * OverlayPlot to it.
 */
namespace Ixrivex.SelvaVan.Export {

using System;
using System.Runtime.InteropServices;

public class PropertyBuilderPlot2d : IDisposable {
	private HandleRef swigCPtr;
	protected bool swigCMemOwn;

	public PropertyBuilderPlot2d(IntPtr cPtr, bool cMemoryOwn) {
		swigCMemOwn = cMemoryOwn;
		swigCPtr = new HandleRef(this, cPtr);
	}

	public static HandleRef getCPtr(PropertyBuilderPlot2d obj) {
		return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
	}

  ~PropertyBuilderPlot2d() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Deletes the native builder only if this wrapper owns it, clearing ownership first and zeroing
  /// the handle after, so later calls do nothing.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          expPINVOKE.delete_PropertyBuilderPlot2d(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public PropertyBuilderPlot2d(PropertySetCollection propSetCollection) : this(expPINVOKE.new_PropertyBuilderPlot2d(PropertySetCollection.getCPtr(propSetCollection)), true) {
    if (expPINVOKE.SWIGPendingException.Pending) throw expPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Hands one OverlayPlot to the native builder by pointer; a null plot becomes a zero pointer.
  /// </summary>
  public void addFromPlot2d(Ixrivex.SelvaVan.Plot2d.OverlayPlot overlayPlot) {
    expPINVOKE.PropertyBuilderPlot2d_addFromPlot2d(swigCPtr, Ixrivex.SelvaVan.Plot2d.OverlayPlot.getCPtr(overlayPlot));
    if (expPINVOKE.SWIGPendingException.Pending) throw expPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
