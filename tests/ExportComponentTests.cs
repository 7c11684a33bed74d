/*
 * Checks that the component fails to initialize with null and succeeds with an instance, and that
 * the version text matches the version number.
 */
namespace Ixrivex.SelvaVan.Export.Tests {

using Xunit;

public class ExportComponentTests {

  [Fact]
  public void componentStateAndVersion() {
    // null is tried first, so the later success is not masked by an already-initialized state.
    Assert.False(ExportComponent.initialize(null));
    Assert.True(ExportComponent.initialize(new Instance()));
    Assert.True(ExportComponent.isInitialized());
    using (Str versionString = ExportComponent.versionString()) {
      Assert.Equal(ExportComponent.version().ToString(), versionString.ToString());
    }
    Assert.True(ExportComponent.isEvaluationVersion());
  }

}

}
