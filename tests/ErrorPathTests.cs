/*
 * Checks that failures surface as expected: a null argument from native code becomes one
 * ArgumentNullException, and targets that cannot be written make the save calls return false
 * without leaving any files.
 */
namespace Ixrivex.SelvaVan.Export.Tests {

using System;
using System.IO;
using Ixrivex.SelvaVan.UnstructGrid;
using Xunit;

public class ErrorPathTests {
  /// <summary>
  /// xUnit creates a new instance for each test, so each test gets its own empty temporary folder.
  /// </summary>
  private readonly string dir = Directory.CreateTempSubdirectory().FullName;

  [Fact]
  public void nullStrIsThrownAsArgumentNullExceptionOnce() {
    using (var export = new ExportVTFx(ExportVTFx.ExportType.FULL_DATA_MODEL, new UnstructGridModel(1))) {
      var e = Assert.Throws<ArgumentNullException>(() => export.setCaseName(null));
      Assert.Equal("name", e.ParamName);
      // Must not throw: the earlier exception was taken when it was thrown, so none is left
      // pending for this call.
      export.setCaseName(new Str("after"));
    }
  }

  [Fact]
  public void targetsThatCannotBeWrittenReturnFalse() {
    var model = new UnstructGridModel(2);
    using (var export = new ExportVTFx(ExportVTFx.ExportType.FULL_DATA_MODEL, model)) {
      // The parent folder "missing" does not exist.
      Assert.False(export.saveCase(new Str(Path.Combine(dir, "missing", "case.vtfx"))));
      Assert.False(export.appendCase(new Str(Path.Combine(dir, "missing.vtfx"))));
    }
    using (var export = new ExportCgeo(model, 2)) {
      // Frame 2 is out of range for a 2-frame model, whose frames are 0 and 1.
      Assert.False(export.save(new Str(Path.Combine(dir, "frame.cgeo"))));
    }
    using (var export = new ExportConstantRemoteModel()) {
      // No model was set before saving.
      Assert.False(export.save(new Str(dir)));
      Assert.False(export.saveBinBundle(new Str(Path.Combine(dir, "model.bin"))));
    }
    // None of the failed calls may leave a file or folder behind.
    Assert.Empty(Directory.GetFileSystemEntries(dir));
  }

}

}
