/*
 * Wraps a native property builder that adds generic properties to a property set collection. The
 * native object is reached through a handle. Each add method passes that handle and its arguments
 * to a matching native entry point, then rethrows any exception the native side left pending. The
 * public constructor creates the native object and marks this wrapper as its owner. The owned
 * native object is deleted at most once, by Dispose or by the finalizer.
 */
namespace Ixrivex.SelvaVan.Export {
using System;
using System.Runtime.InteropServices;

/**
 * This class is used to add any generic property to the \ref PropertySetCollection
 */
public class PropertyBuilderVTFx : IDisposable {
  /// <summary>
  /// HandleRef keeps this wrapper alive until a native call that uses the pointer has returned.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, this wrapper must delete the native object. Dispose clears it before deleting, so
  /// the deletion cannot run twice.
  /// </summary>
  protected bool swigCMemOwn;

  public PropertyBuilderVTFx(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(PropertyBuilderVTFx obj) {
    // A null wrapper maps to a zero handle, so native code receives a null pointer instead of a
    // managed exception being thrown here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~PropertyBuilderVTFx() {
    // Finalizer path with disposing false; it only releases the native object.
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The lock serializes racing Dispose calls. After the first call the handle is zero, so later
    // calls do nothing. A non-owning wrapper only clears its handle and leaves the native object
    // alive.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          expPINVOKE.delete_PropertyBuilderVTFx(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Passes the native handles of the collection and resources to the native constructor, and true
  /// so this wrapper owns the result.
  /// </summary>
  public PropertyBuilderVTFx(PropertySetCollection propSetCollection, ImageResources resources) : this(expPINVOKE.new_PropertyBuilderVTFx(PropertySetCollection.getCPtr(propSetCollection), ImageResources.getCPtr(resources)), true) {
    // Native errors are recorded as pending rather than thrown across the boundary, so this check
    // right after the call turns them into a managed exception.
    if (expPINVOKE.SWIGPendingException.Pending) throw expPINVOKE.SWIGPendingException.Retrieve();
  }

  public void addFromModel(Ixrivex.SelvaVan.UnstructGrid.UnstructGridModel model) {
    expPINVOKE.PropertyBuilderVTFx_addFromModel(swigCPtr, Ixrivex.SelvaVan.UnstructGrid.UnstructGridModel.getCPtr(model));
    if (expPINVOKE.SWIGPendingException.Pending) throw expPINVOKE.SWIGPendingException.Retrieve();
  }

  public void addFromView(Ixrivex.SelvaVan.Visualization.View view) {
    expPINVOKE.PropertyBuilderVTFx_addFromView(swigCPtr, Ixrivex.SelvaVan.Visualization.View.getCPtr(view));
    if (expPINVOKE.SWIGPendingException.Pending) throw expPINVOKE.SWIGPendingException.Retrieve();
  }

  public void addDefaultFramesPerSecond(double defaultFPS) {
    expPINVOKE.PropertyBuilderVTFx_addDefaultFramesPerSecond(swigCPtr, defaultFPS);
    if (expPINVOKE.SWIGPendingException.Pending) throw expPINVOKE.SWIGPendingException.Retrieve();
  }

  public void addNumberOfParticleTraceAnimationSteps(int numAnimationSteps) {
    expPINVOKE.PropertyBuilderVTFx_addNumberOfParticleTraceAnimationSteps(swigCPtr, numAnimationSteps);
    if (expPINVOKE.SWIGPendingException.Pending) throw expPINVOKE.SWIGPendingException.Retrieve();
  }

  public void addStartAnimation(bool startAnimation) {
    expPINVOKE.PropertyBuilderVTFx_addStartAnimation(swigCPtr, startAnimation);
    if (expPINVOKE.SWIGPendingException.Pending) throw expPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Index, frame count and distance are forwarded unchanged, with no range check on the managed
  /// side.
  /// </summary>
  public void addAnimatedCuttingPlane(int index, int numFrames, double distance) {
    expPINVOKE.PropertyBuilderVTFx_addAnimatedCuttingPlane(swigCPtr, index, numFrames, distance);
    if (expPINVOKE.SWIGPendingException.Pending) throw expPINVOKE.SWIGPendingException.Retrieve();
  }

  public void addAnimationFirstFrameDelay(int milliSeconds) {
    expPINVOKE.PropertyBuilderVTFx_addAnimationFirstFrameDelay(swigCPtr, milliSeconds);
    if (expPINVOKE.SWIGPendingException.Pending) throw expPINVOKE.SWIGPendingException.Retrieve();
  }

  public void addAnimationLastFrameDelay(int milliSeconds) {
    expPINVOKE.PropertyBuilderVTFx_addAnimationLastFrameDelay(swigCPtr, milliSeconds);
    if (expPINVOKE.SWIGPendingException.Pending) throw expPINVOKE.SWIGPendingException.Retrieve();
  }

  public void addViewTitle(Str title) {
    expPINVOKE.PropertyBuilderVTFx_addViewTitle(swigCPtr, Str.getCPtr(title));
    if (expPINVOKE.SWIGPendingException.Pending) throw expPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
