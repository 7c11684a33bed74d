/*
 * Runs each exporter against a model or data source and compares the written text record by
 * record. Builders append one line per call to the property collection, exporters write a record
 * per save or append, and close ends a VTFx target with "end".
 */
namespace Ixrivex.SelvaVan.Export.Tests {

using System.IO;
using Ixrivex.SelvaVan.Plot2d;
using Ixrivex.SelvaVan.UnstructGrid;
using Ixrivex.SelvaVan.Visualization;
using Xunit;

public class ExportJobTests {
  private readonly string dir = Directory.CreateTempSubdirectory().FullName;

  [Fact]
  public void vtfxPropertiesFromModelViewAndAnimation() {
    var properties = new PropertySetCollection();
    using (var builder = new PropertyBuilderVTFx(properties, new ImageResources())) {
      builder.addFromModel(new UnstructGridModel(3));
      builder.addFromView(new View("front"));
      builder.addDefaultFramesPerSecond(12.5);
      builder.addAnimatedCuttingPlane(1, 10, 0.25);
      builder.addViewTitle(new Str("Pump"));
    }
    // One "name: arguments" line per call, in call order; 12.5 is written with a dot as the
    // decimal separator.
    Assert.Equal("addFromModel: UnstructGridModel, 3 frames\naddFromView: front\naddDefaultFramesPerSecond: 12.5\n"
      + "addAnimatedCuttingPlane: 1, 10, 0.25\naddViewTitle: Pump\n", properties.ToString());
  }

  [Fact]
  public void propertiesFromOverlayPlot() {
    var properties = new PropertySetCollection();
    using (var builder = new PropertyBuilderPlot2d(properties)) {
      builder.addFromPlot2d(new OverlayPlot("pressure"));
    }
    Assert.Equal("addFromPlot2d: pressure\n", properties.ToString());
  }

  [Fact]
  public void modelCaseToVTFxFile() {
    string file = Path.Combine(dir, "case.vtfx");
    var properties = new PropertySetCollection();
    // The builder is never disposed here, yet its one call still reaches the properties.
    new PropertyBuilderVTFx(properties, new ImageResources()).addStartAnimation(true);
    // The third constructor argument shows up as "forceIdenticalDatabase: true" in the output.
    using (var export = new ExportVTFx(ExportVTFx.ExportType.FULL_DATA_MODEL, new UnstructGridModel(2), true)) {
      export.setCaseName(new Str("Pump"));
      // The second name replaces the first; only Valve is written.
      export.setCaseName(new Str("Valve"));
      export.addProperties(properties);
      export.addResources(new ImageResources());
      // Plot indices count from 0 in order of addition. Values are space-separated within an array
      // and arrays joined by "; ", so {0, 1} and {2.5} give "0 1; 2.5".
      Assert.Equal(0u, export.addPlotData(new Str("p"), new StrArr("t", "v"), new ArrDoubleArr(new[] { 0.0, 1 }, new[] { 2.5 })));
      Assert.Equal(1u, export.addPlotData(new Str("q"), new StrArr("t"), new ArrDoubleArr(new[] { 3.0 })));
      Assert.True(export.addUserTextFile(new Str("notes.txt"), new Str("hello")));
      Assert.True(export.saveCase(new Str(file)));
      // The appended record therefore has no properties or resources lines, only head and tail.
      export.clearPropertiesAndResources();
      Assert.True(export.appendCase(new Str(file)));
      export.close();
    }
    string head = "type: 1\nmodel: UnstructGridModel, 2 frames\nforceIdenticalDatabase: true\nsetCaseName: Valve\n";
    string tail = "plot 0: p; t, v; 0 1; 2.5\nplot 1: q; t; 3\nuserTextFile notes.txt: hello\n";
    // Expected file: the first record with properties and resources, the appended record without
    // them, then the "end" line from close.
    Assert.Equal(head + "properties: addStartAnimation: true\nresources: \n" + tail + head + tail + "end\n", File.ReadAllText(file));
  }

  [Fact]
  public void modelCaseToVTFxMemoryFile() {
    var memoryFile = new VTFxMemoryFile();
    using (var export = new ExportVTFx(ExportVTFx.ExportType.DISPLAY_MODEL_ONLY, new UnstructGridModel(1))) {
      export.setCompressionLevel(5);
      // The same export writes to a memory file instead of a path; both records and the end marker
      // land in it.
      Assert.True(export.saveCase(memoryFile));
      Assert.True(export.appendCase(memoryFile));
      export.close();
    }
    string record = "type: 0\nmodel: UnstructGridModel, 1 frames\nsetCompressionLevel: 5\n";
    Assert.Equal(record + record + "end\n", memoryFile.ToString());
  }

  [Fact]
  public void dataSourceToVTFx() {
    string all = Path.Combine(dir, "all.vtfx"), some = Path.Combine(dir, "some.vtfx");
    using (var export = new ExportDataSourceVTFx(new DataSource("run 7"))) {
      export.setExportSurfaceOnly(true);
      // Without a state list every state is written ("states: all"); with one, the listed states
      // and the spec are written.
      Assert.True(export.write(new Str(all)));
      Assert.True(export.write(new IntArr(2, 5), new DataStateSpec("displacement"), new Str(some)));
    }
    string record = "dataSource: run 7\nsetExportSurfaceOnly: true\n";
    Assert.Equal(record + "states: all\n", File.ReadAllText(all));
    Assert.Equal(record + "states: 2, 5\nspec: displacement\n", File.ReadAllText(some));
  }

  [Fact]
  public void frameToCgeo() {
    string file = Path.Combine(dir, "frame.cgeo");
    using (var export = new ExportCgeo(new UnstructGridModel(3), 2)) {
      Assert.True(export.save(new Str(file)));
    }
    // The record holds the model and the chosen frame index.
    Assert.Equal("model: UnstructGridModel, 3 frames\nframe: 2\n", File.ReadAllText(file));
  }

  [Fact]
  public void frameToWavefrontObj() {
    string file = Path.Combine(dir, "frame.obj");
    using (var export = new ExportWavefrontObj(new UnstructGridModel(2), 0)) {
      Assert.True(export.save(new Str(file)));
    }
    Assert.Equal("model: UnstructGridModel, 2 frames\nframe: 0\n", File.ReadAllText(file));
  }

  [Fact]
  public void modelForRemoteViewer() {
    string bin = Path.Combine(dir, "model.bin"), js = Path.Combine(dir, "model.js");
    using (var export = new ExportConstantRemoteModel()) {
      export.setModel(new UnstructGridModel(4));
      export.setDefaultCamera(new Camera("iso"));
      export.setDefaultParticleTraceStepCount(50);
      // save writes model.txt into the given folder, while the bundles go to the named files; all
      // three hold the same record.
      Assert.True(export.save(new Str(dir)));
      Assert.True(export.saveBinBundle(new Str(bin)));
      Assert.True(export.saveJsBundle(new Str(js)));
    }
    string record = "model: UnstructGridModel, 4 frames\nsetDefaultCamera: iso\nsetDefaultParticleTraceStepCount: 50\n";
    Assert.Equal(record, File.ReadAllText(Path.Combine(dir, "model.txt")));
    Assert.Equal(record, File.ReadAllText(bin));
    Assert.Equal(record, File.ReadAllText(js));
  }

}

}
