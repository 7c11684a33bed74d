/*
 * Declares the P/Invoke entry points into the native library exp, one per native function, grouped
 * by the class they serve, and bridges native argument errors into managed exceptions. When native
 * code meets a null argument it calls back the delegate registered at type initialization, which
 * records an ArgumentNullException as pending for the calling thread. The pending exception stays
 * in a per-thread slot until Retrieve takes it, and Set refuses to overwrite one that was never
 * taken. Handles go in as HandleRef and new objects come back as raw IntPtr addresses.
 */
namespace Ixrivex.SelvaVan.Export {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// The module's intermediary class: one extern for each entry point of the native library exp,
/// and the pending exception that a native call records through the registered callback.
/// </summary>
class expPINVOKE {

  /// <summary>
  /// Registers the managed callback with the native library once, from its static constructor, and
  /// turns each callback into a pending ArgumentNullException.
  /// </summary>
  protected class SWIGExceptionHelper {

    public delegate void ExceptionArgumentDelegate(string message, string paramName);

    /// <summary>
    /// Held in a static field so the delegate stays alive for as long as native code may call
    /// through the function pointer made from it.
    /// </summary>
    static ExceptionArgumentDelegate argumentNullDelegate = new ExceptionArgumentDelegate(SetPendingArgumentNullException);

    [DllImport("exp")]
    public static extern void SWIGRegisterExceptionArgumentCallbacks_exp(ExceptionArgumentDelegate argumentNullDelegate);

    /// <summary>
    /// If this thread already has an exception pending, it is taken out and its message appended,
    /// so Set does not hit its missed-exception check. For example, message "x" with "y" pending
    /// gives "x Inner Exception: y".
    /// </summary>
    static void SetPendingArgumentNullException(string message, string paramName) {
      Exception e = SWIGPendingException.Retrieve();
      if (e != null) message = message + " Inner Exception: " + e.Message;
      SWIGPendingException.Set(new ArgumentNullException(paramName, message));
    }

    static SWIGExceptionHelper() {
      SWIGRegisterExceptionArgumentCallbacks_exp(argumentNullDelegate);
    }
  }

  /// <summary>
  /// Creating this instance runs the helper's static constructor, which performs the native
  /// registration.
  /// </summary>
  protected static SWIGExceptionHelper swigExceptionHelper = new SWIGExceptionHelper();

  /// <summary>
  /// Holds at most one exception per thread, plus a counter of pending exceptions across all
  /// threads.
  /// </summary>
  public class SWIGPendingException {
    /// <summary>
    /// Each thread has its own slot, so an exception raised during one thread's native call cannot
    /// be thrown on another thread.
    /// </summary>
    [ThreadStatic]
    private static Exception pendingException = null;
    /// <summary>
    /// Shared by all threads and changed only under exceptionsLock.
    /// </summary>
    private static int numExceptionsPending = 0;
    private static object exceptionsLock = new object();

    public static bool Pending {
      get {
        // The shared counter is tested first; true only when this thread has an exception of its
        // own waiting.
        return numExceptionsPending > 0 && pendingException != null;
      }
    }

    public static void Set(Exception e) {
      // A second Set before Retrieve throws at once; the new exception becomes the inner exception
      // and the earlier one stays in the slot.
      if (pendingException != null)
        throw new ApplicationException("FATAL: An earlier pending exception from unmanaged code was missed and thus not thrown (" + pendingException.ToString() + ")", e);
      pendingException = e;
      lock(exceptionsLock) {
        numExceptionsPending++;
      }
    }

    /// <summary>
    /// Returns null when this thread has nothing pending; otherwise it clears the slot and
    /// decrements the counter, so each exception is returned once.
    /// </summary>
    public static Exception Retrieve() {
      Exception e = null;
      if (numExceptionsPending > 0 && pendingException != null) {
        e = pendingException;
        pendingException = null;
        lock(exceptionsLock) {
          numExceptionsPending--;
        }
      }
      return e;
    }
  }

  /// <summary>
  /// An explicit static constructor makes the field initializers run when any member of this class
  /// is first used, so the callback is registered before the first native call.
  /// </summary>
  static expPINVOKE() {
  }

  /// <summary>
  /// bool without MarshalAs is marshalled as a 4-byte Win32 BOOL, so the native side must return an
  /// int-sized value for every bool entry point.
  /// </summary>
  [DllImport("exp")] public static extern bool ExportComponent_isInitialized();
  [DllImport("exp")] public static extern bool ExportComponent_initialize(HandleRef jarg1);
  [DllImport("exp")] public static extern bool ExportComponent_isEvaluationVersion();
  [DllImport("exp")] public static extern uint ExportComponent_version();
  /// <summary>
  /// Returns a native object address, not a managed string; the caller wraps it.
  /// </summary>
  [DllImport("exp")] public static extern IntPtr ExportComponent_versionString();
  [DllImport("exp")] public static extern void delete_ExportComponent(HandleRef jarg1);

  [DllImport("exp")] public static extern void delete_PropertyBuilderVTFx(HandleRef jarg1);
  /// <summary>
  /// Takes the property collection to fill and the image resources, in that order.
  /// </summary>
  [DllImport("exp")] public static extern IntPtr new_PropertyBuilderVTFx(HandleRef jarg1, HandleRef jarg2);
  [DllImport("exp")] public static extern void PropertyBuilderVTFx_addFromModel(HandleRef jarg1, HandleRef jarg2);
  [DllImport("exp")] public static extern void PropertyBuilderVTFx_addFromView(HandleRef jarg1, HandleRef jarg2);
  [DllImport("exp")] public static extern void PropertyBuilderVTFx_addDefaultFramesPerSecond(HandleRef jarg1, double jarg2);
  [DllImport("exp")] public static extern void PropertyBuilderVTFx_addNumberOfParticleTraceAnimationSteps(HandleRef jarg1, int jarg2);
  [DllImport("exp")] public static extern void PropertyBuilderVTFx_addStartAnimation(HandleRef jarg1, bool jarg2);
  [DllImport("exp")] public static extern void PropertyBuilderVTFx_addAnimatedCuttingPlane(HandleRef jarg1, int jarg2, int jarg3, double jarg4);
  [DllImport("exp")] public static extern void PropertyBuilderVTFx_addAnimationFirstFrameDelay(HandleRef jarg1, int jarg2);
  [DllImport("exp")] public static extern void PropertyBuilderVTFx_addAnimationLastFrameDelay(HandleRef jarg1, int jarg2);
  [DllImport("exp")] public static extern void PropertyBuilderVTFx_addViewTitle(HandleRef jarg1, HandleRef jarg2);

  [DllImport("exp")] public static extern void delete_PropertyBuilderPlot2d(HandleRef jarg1);
  [DllImport("exp")] public static extern IntPtr new_PropertyBuilderPlot2d(HandleRef jarg1);
  [DllImport("exp")] public static extern void PropertyBuilderPlot2d_addFromPlot2d(HandleRef jarg1, HandleRef jarg2);

  [DllImport("exp")] public static extern void delete_ExportVTFx(HandleRef jarg1);
  /// <summary>
  /// The export type enum is passed as its integer value; the second handle is the model.
  /// </summary>
  [DllImport("exp")] public static extern IntPtr new_ExportVTFx__SWIG_0(int jarg1, HandleRef jarg2);
  /// <summary>
  /// Same as the first constructor with an extra flag as third argument.
  /// </summary>
  [DllImport("exp")] public static extern IntPtr new_ExportVTFx__SWIG_1(int jarg1, HandleRef jarg2, bool jarg3);
  [DllImport("exp")] public static extern void ExportVTFx_addProperties(HandleRef jarg1, HandleRef jarg2);
  [DllImport("exp")] public static extern void ExportVTFx_addResources(HandleRef jarg1, HandleRef jarg2);
  [DllImport("exp")] public static extern void ExportVTFx_clearPropertiesAndResources(HandleRef jarg1);
  /// <summary>
  /// The returned number is the index of the added plot, counting from 0 in order of addition.
  /// </summary>
  [DllImport("exp")] public static extern uint ExportVTFx_addPlotData(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, HandleRef jarg4);
  [DllImport("exp")] public static extern void ExportVTFx_setVendorNameAndApplication(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);
  [DllImport("exp")] public static extern void ExportVTFx_setSnapshotImage(HandleRef jarg1, HandleRef jarg2);
  [DllImport("exp")] public static extern void ExportVTFx_setCaseName(HandleRef jarg1, HandleRef jarg2);
  [DllImport("exp")] public static extern void ExportVTFx_setCaseDescription(HandleRef jarg1, HandleRef jarg2);
  [DllImport("exp")] public static extern void ExportVTFx_setCustomLogo(HandleRef jarg1, HandleRef jarg2, int jarg3);
  [DllImport("exp")] public static extern void ExportVTFx_setVisiblePartsOnly(HandleRef jarg1, bool jarg2);
  [DllImport("exp")] public static extern void ExportVTFx_setStartAnimation(HandleRef jarg1, bool jarg2);
  [DllImport("exp")] public static extern void ExportVTFx_setCompressionLevel(HandleRef jarg1, uint jarg2);
  [DllImport("exp")] public static extern void ExportVTFx_setPassword(HandleRef jarg1, HandleRef jarg2);
  [DllImport("exp")] public static extern void ExportVTFx_setCreateSignature(HandleRef jarg1, bool jarg2);
  [DllImport("exp")] public static extern void ExportVTFx_setExportRelativeValues(HandleRef jarg1, bool jarg2);
  [DllImport("exp")] public static extern void ExportVTFx_setWriteAsciiDataFiles(HandleRef jarg1, bool jarg2);
  [DllImport("exp")] public static extern void ExportVTFx_setRelativeDisplacements(HandleRef jarg1, bool jarg2);
  [DllImport("exp")] public static extern void ExportVTFx_setExportOnlyVisibleElements(HandleRef jarg1, bool jarg2);
  [DllImport("exp")] public static extern bool ExportVTFx_addUserTextFile(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);
  /// <summary>
  /// The __SWIG_0 and __SWIG_1 suffixes tell apart native overloads that cannot share one extern
  /// name; both take a target handle, such as a file name or a memory file.
  /// </summary>
  [DllImport("exp")] public static extern bool ExportVTFx_saveCase__SWIG_0(HandleRef jarg1, HandleRef jarg2);
  [DllImport("exp")] public static extern bool ExportVTFx_appendCase__SWIG_0(HandleRef jarg1, HandleRef jarg2);
  [DllImport("exp")] public static extern void ExportVTFx_close(HandleRef jarg1);
  [DllImport("exp")] public static extern bool ExportVTFx_saveCase__SWIG_1(HandleRef jarg1, HandleRef jarg2);
  [DllImport("exp")] public static extern bool ExportVTFx_appendCase__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  [DllImport("exp")] public static extern void delete_ExportDataSourceVTFx(HandleRef jarg1);
  [DllImport("exp")] public static extern IntPtr new_ExportDataSourceVTFx(HandleRef jarg1);
  [DllImport("exp")] public static extern void ExportDataSourceVTFx_setVendorNameAndApplication(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);
  [DllImport("exp")] public static extern void ExportDataSourceVTFx_setCompressionLevel(HandleRef jarg1, uint jarg2);
  [DllImport("exp")] public static extern void ExportDataSourceVTFx_setPassword(HandleRef jarg1, HandleRef jarg2);
  [DllImport("exp")] public static extern void ExportDataSourceVTFx_setCreateSignature(HandleRef jarg1, bool jarg2);
  [DllImport("exp")] public static extern void ExportDataSourceVTFx_setWriteAsciiDataFiles(HandleRef jarg1, bool jarg2);
  [DllImport("exp")] public static extern void ExportDataSourceVTFx_setExportSurfaceOnly(HandleRef jarg1, bool jarg2);
  [DllImport("exp")] public static extern void ExportDataSourceVTFx_setRelativeDisplacements(HandleRef jarg1, bool jarg2);
  [DllImport("exp")] public static extern void ExportDataSourceVTFx_setExportDerivedResultAsSelfContained(HandleRef jarg1, bool jarg2);
  /// <summary>
  /// The overload with three handles takes a state list, a state spec and the file name; the other
  /// takes only the file name.
  /// </summary>
  [DllImport("exp")] public static extern bool ExportDataSourceVTFx_write__SWIG_0(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, HandleRef jarg4);
  [DllImport("exp")] public static extern bool ExportDataSourceVTFx_write__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  [DllImport("exp")] public static extern void delete_ExportCgeo(HandleRef jarg1);
  /// <summary>
  /// The uint is the index of the frame to export in the given model.
  /// </summary>
  [DllImport("exp")] public static extern IntPtr new_ExportCgeo(HandleRef jarg1, uint jarg2);
  [DllImport("exp")] public static extern bool ExportCgeo_save(HandleRef jarg1, HandleRef jarg2);

  [DllImport("exp")] public static extern void delete_ExportWavefrontObj(HandleRef jarg1);
  [DllImport("exp")] public static extern IntPtr new_ExportWavefrontObj(HandleRef jarg1, uint jarg2);
  [DllImport("exp")] public static extern bool ExportWavefrontObj_save(HandleRef jarg1, HandleRef jarg2);

  [DllImport("exp")] public static extern void delete_ExportConstantRemoteModel(HandleRef jarg1);
  [DllImport("exp")] public static extern IntPtr new_ExportConstantRemoteModel();
  /// <summary>
  /// Has no handle argument, so it needs no export object.
  /// </summary>
  [DllImport("exp")] public static extern int ExportConstantRemoteModel_dataFormatVersion();
  [DllImport("exp")] public static extern void ExportConstantRemoteModel_setModel(HandleRef jarg1, HandleRef jarg2);
  [DllImport("exp")] public static extern void ExportConstantRemoteModel_setDefaultCamera(HandleRef jarg1, HandleRef jarg2);
  [DllImport("exp")] public static extern void ExportConstantRemoteModel_setDefaultParticleTraceStepCount(HandleRef jarg1, uint jarg2);
  /// <summary>
  /// save takes a folder, while the two bundle variants each take a single file path.
  /// </summary>
  [DllImport("exp")] public static extern bool ExportConstantRemoteModel_save(HandleRef jarg1, HandleRef jarg2);
  [DllImport("exp")] public static extern bool ExportConstantRemoteModel_saveBinBundle(HandleRef jarg1, HandleRef jarg2);
  [DllImport("exp")] public static extern bool ExportConstantRemoteModel_saveJsBundle(HandleRef jarg1, HandleRef jarg2);
}

}
