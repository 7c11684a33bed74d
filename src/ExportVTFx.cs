/*
 * Wraps a native VTFx case exporter, created from an ExportType and an UnstructGridModel
 * (optionally with forceIdenticalDatabase) and owned by this wrapper. Callers attach properties,
 * image resources, plot data and user text files, set case metadata and output options, and then
 * save or append the case, either to a named file or to a VTFxMemoryFile. Every call goes straight
 * to the native exporter and rethrows any pending native exception before returning. The class
 * keeps no state of its own besides the pointer and the ownership flag.
 */
namespace Ixrivex.SelvaVan.Export {

using System;
using System.Runtime.InteropServices;

public class ExportVTFx : IDisposable {
	/// <summary>
	/// Native pointer in a HandleRef, which keeps this wrapper reachable until each native call
	/// that uses it returns.
	/// </summary>
	private HandleRef swigCPtr;
	protected bool swigCMemOwn;

	public ExportVTFx(IntPtr cPtr, bool cMemoryOwn) {
		swigCMemOwn = cMemoryOwn;
		swigCPtr = new HandleRef(this, cPtr);
	}

	/// <summary>
	/// Returns a zero handle for null, so a null argument reaches native code as a null pointer.
	/// </summary>
	public static HandleRef getCPtr(ExportVTFx obj) {
		return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
	}

  ~ExportVTFx() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Under a lock, deletes the native exporter only if this wrapper owns it, then zeroes the
  /// handle. Repeat calls from Dispose and the finalizer therefore do nothing.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          expPINVOKE.delete_ExportVTFx(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Passed to the native constructor as its int value, so member order matters: DISPLAY_MODEL_ONLY
  /// is 0 and FULL_DATA_MODEL is 1. Reordering the members changes what native code receives.
  /// </summary>
  public enum ExportType {
    DISPLAY_MODEL_ONLY,
    FULL_DATA_MODEL
  }

  /// <summary>
  /// Cast to int in setCustomLogo, so TOP_LEFT is 0, TOP_RIGHT 1, BOTTOM_LEFT 2 and BOTTOM_RIGHT 3.
  /// These numbers, not the names, cross into native code.
  /// </summary>
  public enum OverlayPosition {
    TOP_LEFT,
    TOP_RIGHT,
    BOTTOM_LEFT,
    BOTTOM_RIGHT
  }

  /// <summary>
  /// This two-argument overload maps to a different native constructor entry point from the one
  /// taking forceIdenticalDatabase. Both results are owned by this wrapper and deleted on Dispose.
  /// </summary>
  public ExportVTFx(ExportVTFx.ExportType type, Ixrivex.SelvaVan.UnstructGrid.UnstructGridModel model) : this(expPINVOKE.new_ExportVTFx__SWIG_0((int)type, Ixrivex.SelvaVan.UnstructGrid.UnstructGridModel.getCPtr(model)), true) {
    if (expPINVOKE.SWIGPendingException.Pending) throw expPINVOKE.SWIGPendingException.Retrieve();
  }

  public ExportVTFx(ExportVTFx.ExportType type, Ixrivex.SelvaVan.UnstructGrid.UnstructGridModel model, bool forceIdenticalDatabase) : this(expPINVOKE.new_ExportVTFx__SWIG_1((int)type, Ixrivex.SelvaVan.UnstructGrid.UnstructGridModel.getCPtr(model), forceIdenticalDatabase), true) {
    if (expPINVOKE.SWIGPendingException.Pending) throw expPINVOKE.SWIGPendingException.Retrieve();
  }

  public void addProperties(PropertySetCollection properties) {
    expPINVOKE.ExportVTFx_addProperties(swigCPtr, PropertySetCollection.getCPtr(properties));
    if (expPINVOKE.SWIGPendingException.Pending) throw expPINVOKE.SWIGPendingException.Retrieve();
  }

  public void addResources(ImageResources resources) {
    expPINVOKE.ExportVTFx_addResources(swigCPtr, ImageResources.getCPtr(resources));
    if (expPINVOKE.SWIGPendingException.Pending) throw expPINVOKE.SWIGPendingException.Retrieve();
  }

  public void clearPropertiesAndResources() {
    expPINVOKE.ExportVTFx_clearPropertiesAndResources(swigCPtr);
    if (expPINVOKE.SWIGPendingException.Pending) throw expPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Sends the plot name, the variable names and the value arrays as native pointers, and returns
  /// the native uint result once no exception is pending.
  /// </summary>
  public uint addPlotData(Str plotName, StrArr variableNames, ArrDoubleArr variableValues) {
    uint ret = expPINVOKE.ExportVTFx_addPlotData(swigCPtr, Str.getCPtr(plotName), StrArr.getCPtr(variableNames), ArrDoubleArr.getCPtr(variableValues));
    if (expPINVOKE.SWIGPendingException.Pending) throw expPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setVendorNameAndApplication(Str vendorName, Str vendorApplication) {
    expPINVOKE.ExportVTFx_setVendorNameAndApplication(swigCPtr, Str.getCPtr(vendorName), Str.getCPtr(vendorApplication));
    if (expPINVOKE.SWIGPendingException.Pending) throw expPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setSnapshotImage(Image snapshotImage) {
    expPINVOKE.ExportVTFx_setSnapshotImage(swigCPtr, Image.getCPtr(snapshotImage));
    if (expPINVOKE.SWIGPendingException.Pending) throw expPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setCaseName(Str name) {
    expPINVOKE.ExportVTFx_setCaseName(swigCPtr, Str.getCPtr(name));
    if (expPINVOKE.SWIGPendingException.Pending) throw expPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setCaseDescription(Str description) {
    expPINVOKE.ExportVTFx_setCaseDescription(swigCPtr, Str.getCPtr(description));
    if (expPINVOKE.SWIGPendingException.Pending) throw expPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The image goes across by pointer and the position as its int value; for example, BOTTOM_LEFT
  /// becomes 2.
  /// </summary>
  public void setCustomLogo(Image logoImage, ExportVTFx.OverlayPosition position) {
    expPINVOKE.ExportVTFx_setCustomLogo(swigCPtr, Image.getCPtr(logoImage), (int)position);
    if (expPINVOKE.SWIGPendingException.Pending) throw expPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setVisiblePartsOnly(bool on) {
    expPINVOKE.ExportVTFx_setVisiblePartsOnly(swigCPtr, on);
    if (expPINVOKE.SWIGPendingException.Pending) throw expPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setStartAnimation(bool on) {
    expPINVOKE.ExportVTFx_setStartAnimation(swigCPtr, on);
    if (expPINVOKE.SWIGPendingException.Pending) throw expPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setCompressionLevel(uint compressionLevel) {
    expPINVOKE.ExportVTFx_setCompressionLevel(swigCPtr, compressionLevel);
    if (expPINVOKE.SWIGPendingException.Pending) throw expPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setPassword(Str password) {
    expPINVOKE.ExportVTFx_setPassword(swigCPtr, Str.getCPtr(password));
    if (expPINVOKE.SWIGPendingException.Pending) throw expPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setCreateSignature(bool on) {
    expPINVOKE.ExportVTFx_setCreateSignature(swigCPtr, on);
    if (expPINVOKE.SWIGPendingException.Pending) throw expPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setExportRelativeValues(bool on) {
    expPINVOKE.ExportVTFx_setExportRelativeValues(swigCPtr, on);
    if (expPINVOKE.SWIGPendingException.Pending) throw expPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setWriteAsciiDataFiles(bool on) {
    expPINVOKE.ExportVTFx_setWriteAsciiDataFiles(swigCPtr, on);
    if (expPINVOKE.SWIGPendingException.Pending) throw expPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setRelativeDisplacements(bool on) {
    expPINVOKE.ExportVTFx_setRelativeDisplacements(swigCPtr, on);
    if (expPINVOKE.SWIGPendingException.Pending) throw expPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setExportOnlyVisibleElements(bool on) {
    expPINVOKE.ExportVTFx_setExportOnlyVisibleElements(swigCPtr, on);
    if (expPINVOKE.SWIGPendingException.Pending) throw expPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns the native bool for whether the file was added. A false result is not turned into an
  /// exception here.
  /// </summary>
  public bool addUserTextFile(Str filename, Str content) {
    bool ret = expPINVOKE.ExportVTFx_addUserTextFile(swigCPtr, Str.getCPtr(filename), Str.getCPtr(content));
    if (expPINVOKE.SWIGPendingException.Pending) throw expPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// saveCase and appendCase each have a file-name overload and a VTFxMemoryFile overload, which
  /// call distinct native entry points.
  /// </summary>
  public bool saveCase(Str fileName) {
    bool ret = expPINVOKE.ExportVTFx_saveCase__SWIG_0(swigCPtr, Str.getCPtr(fileName));
    if (expPINVOKE.SWIGPendingException.Pending) throw expPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool appendCase(Str fileName) {
    bool ret = expPINVOKE.ExportVTFx_appendCase__SWIG_0(swigCPtr, Str.getCPtr(fileName));
    if (expPINVOKE.SWIGPendingException.Pending) throw expPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwards to the native exporter but leaves swigCPtr and the ownership flag untouched, so
  /// Dispose still deletes the native object afterward.
  /// </summary>
  public void close() {
    expPINVOKE.ExportVTFx_close(swigCPtr);
    if (expPINVOKE.SWIGPendingException.Pending) throw expPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Writes to a VTFxMemoryFile instead of a path. A null memory file reaches native code as a zero
  /// pointer through getCPtr.
  /// </summary>
  public bool saveCase(Ixrivex.SelvaVan.UnstructGrid.VTFxMemoryFile vtfxMemoryFile) {
    bool ret = expPINVOKE.ExportVTFx_saveCase__SWIG_1(swigCPtr, Ixrivex.SelvaVan.UnstructGrid.VTFxMemoryFile.getCPtr(vtfxMemoryFile));
    if (expPINVOKE.SWIGPendingException.Pending) throw expPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool appendCase(Ixrivex.SelvaVan.UnstructGrid.VTFxMemoryFile vtfxMemoryFile) {
    bool ret = expPINVOKE.ExportVTFx_appendCase__SWIG_1(swigCPtr, Ixrivex.SelvaVan.UnstructGrid.VTFxMemoryFile.getCPtr(vtfxMemoryFile));
    if (expPINVOKE.SWIGPendingException.Pending) throw expPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
