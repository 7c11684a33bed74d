// Stand-in for SelvaVan's native objects: the base of every stand-in type in stubs/. Each is a
// handle to a native stand-in object in libexp.so (stubs/exp.cpp) that holds a text.
namespace Ixrivex.SelvaVan {

using System;
using System.Runtime.InteropServices;

public class StandInObject : IDisposable {
  protected HandleRef swigCPtr;
  protected bool swigCMemOwn;

  [DllImport("exp")] static extern IntPtr new_StandInObject(string text, uint count);
  [DllImport("exp")] static extern IntPtr StandInObject_text(HandleRef self);
  [DllImport("exp")] static extern void delete_StandInObject(HandleRef self);

  public StandInObject(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A new native object holding text; count is the frame count of a model.
  /// </summary>
  protected StandInObject(string text, uint count) : this(new_StandInObject(text, count), true) {
  }

  public static HandleRef getCPtr(StandInObject obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~StandInObject() {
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
          delete_StandInObject(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// The text the native object holds now.
  /// </summary>
  public override string ToString() {
    return Marshal.PtrToStringUTF8(StandInObject_text(swigCPtr));
  }
}

}
