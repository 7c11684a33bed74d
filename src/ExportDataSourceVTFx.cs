/*
 * Writes a DataSource to a VTFx file through a native exporter that the DataSource constructor
 * creates and owns. Setters forward options such as vendor strings, compression level, password
 * and surface-only output to that exporter one call at a time. One of two write overloads then
 * produces the file: one restricted to given state ids and a DataStateSpec, the other taking only
 * a file name. Each call rethrows a pending native exception before returning.
 */
namespace Ixrivex.SelvaVan.Export {

using System;
using System.Runtime.InteropServices;

public class ExportDataSourceVTFx : IDisposable {
	/// <summary>
	/// Native pointer wrapped in a HandleRef, so this wrapper stays reachable until each native
	/// call that uses it returns.
	/// </summary>
	private HandleRef swigCPtr;
	protected bool swigCMemOwn;

	public ExportDataSourceVTFx(IntPtr cPtr, bool cMemoryOwn) {
		swigCMemOwn = cMemoryOwn;
		swigCPtr = new HandleRef(this, cPtr);
	}

	/// <summary>
	/// Returns a zero handle for null, so a null wrapper passes a null pointer instead of throwing
	/// here.
	/// </summary>
	public static HandleRef getCPtr(ExportDataSourceVTFx obj) {
		return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
	}

  ~ExportDataSourceVTFx() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Ownership is cleared before the native delete and the handle is zeroed after it, so a second
  /// call from Dispose or the finalizer skips both steps.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          expPINVOKE.delete_ExportDataSourceVTFx(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Ownership is true, so Dispose deletes the exporter created here. A pending native exception is
  /// rethrown only after the pointer has been stored.
  /// </summary>
  public ExportDataSourceVTFx(Ixrivex.SelvaVan.UnstructGrid.DataSource dataSource) : this(expPINVOKE.new_ExportDataSourceVTFx(Ixrivex.SelvaVan.UnstructGrid.DataSource.getCPtr(dataSource)), true) {
    if (expPINVOKE.SWIGPendingException.Pending) throw expPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setVendorNameAndApplication(Str vendorName, Str vendorApplication) {
    expPINVOKE.ExportDataSourceVTFx_setVendorNameAndApplication(swigCPtr, Str.getCPtr(vendorName), Str.getCPtr(vendorApplication));
    if (expPINVOKE.SWIGPendingException.Pending) throw expPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setCompressionLevel(uint compressionLevel) {
    expPINVOKE.ExportDataSourceVTFx_setCompressionLevel(swigCPtr, compressionLevel);
    if (expPINVOKE.SWIGPendingException.Pending) throw expPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setPassword(Str password) {
    expPINVOKE.ExportDataSourceVTFx_setPassword(swigCPtr, Str.getCPtr(password));
    if (expPINVOKE.SWIGPendingException.Pending) throw expPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setCreateSignature(bool on) {
    expPINVOKE.ExportDataSourceVTFx_setCreateSignature(swigCPtr, on);
    if (expPINVOKE.SWIGPendingException.Pending) throw expPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setWriteAsciiDataFiles(bool on) {
    expPINVOKE.ExportDataSourceVTFx_setWriteAsciiDataFiles(swigCPtr, on);
    if (expPINVOKE.SWIGPendingException.Pending) throw expPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setExportSurfaceOnly(bool on) {
    expPINVOKE.ExportDataSourceVTFx_setExportSurfaceOnly(swigCPtr, on);
    if (expPINVOKE.SWIGPendingException.Pending) throw expPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setRelativeDisplacements(bool on) {
    expPINVOKE.ExportDataSourceVTFx_setRelativeDisplacements(swigCPtr, on);
    if (expPINVOKE.SWIGPendingException.Pending) throw expPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setExportDerivedResultAsSelfContained(bool on) {
    expPINVOKE.ExportDataSourceVTFx_setExportDerivedResultAsSelfContained(swigCPtr, on);
    if (expPINVOKE.SWIGPendingException.Pending) throw expPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// stateIds, spec and fileName all travel as native pointers. The bool result is returned only
  /// when no native exception is pending; a false result is not turned into an exception.
  /// </summary>
  public bool write(IntArr stateIds, Ixrivex.SelvaVan.UnstructGrid.DataStateSpec spec, Str fileName) {
    bool ret = expPINVOKE.ExportDataSourceVTFx_write__SWIG_0(swigCPtr, IntArr.getCPtr(stateIds), Ixrivex.SelvaVan.UnstructGrid.DataStateSpec.getCPtr(spec), Str.getCPtr(fileName));
    if (expPINVOKE.SWIGPendingException.Pending) throw expPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The overload without state ids or spec calls a separate native entry point, write__SWIG_1.
  /// </summary>
  public bool write(Str fileName) {
    bool ret = expPINVOKE.ExportDataSourceVTFx_write__SWIG_1(swigCPtr, Str.getCPtr(fileName));
    if (expPINVOKE.SWIGPendingException.Pending) throw expPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
