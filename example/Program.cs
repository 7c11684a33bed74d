// The library's example: exports a model into the folder given as its argument.
using System;
using System.IO;
using Ixrivex.SelvaVan;
using Ixrivex.SelvaVan.Export;
using Ixrivex.SelvaVan.UnstructGrid;
using Ixrivex.SelvaVan.Visualization;

// Exactly one argument, the output folder, is required; any other count prints the usage line and
// exits with code 1 before anything is exported.
if (args.Length != 1) {
  Console.Error.WriteLine("usage: dotnet run --project example -- DIR");
  return 1;
}
// CreateDirectory also makes missing parent folders and succeeds if the folder already exists;
// FullName makes the printed targets absolute.
string dir = Directory.CreateDirectory(args[0]).FullName;
// The component is initialized before any builder or exporter is created, and the result is only
// printed, so a failed initialize does not stop the run.
Console.WriteLine($"initialize: {ExportComponent.initialize(new Instance())}");

var model = new UnstructGridModel(3);
var properties = new PropertySetCollection();
// The builder fills the properties collection; the using block disposes it before the collection
// is handed to the VTFx export.
using (var builder = new PropertyBuilderVTFx(properties, new ImageResources())) {
  builder.addFromModel(model);
  builder.addFromView(new View("front"));
  builder.addDefaultFramesPerSecond(10);
}

string vtfx = Path.Combine(dir, "case.vtfx");
using (var export = new ExportVTFx(ExportVTFx.ExportType.FULL_DATA_MODEL, model)) {
  export.setCaseName(new Str("Example"));
  export.addProperties(properties);
  Console.WriteLine($"{vtfx}: saveCase {export.saveCase(new Str(vtfx))}");
  // close follows saveCase on the same export, inside the using block.
  export.close();
}

string obj = Path.Combine(dir, "frame.obj");
// Frame index 0 is the first of the model's 3 frames; an index at or past the frame count makes
// save return false.
using (var export = new ExportWavefrontObj(model, 0)) {
  Console.WriteLine($"{obj}: save {export.save(new Str(obj))}");
}

string cgeo = Path.Combine(dir, "frame.cgeo");
using (var export = new ExportCgeo(model, 0)) {
  Console.WriteLine($"{cgeo}: save {export.save(new Str(cgeo))}");
}

// The remote export's save takes a folder rather than a file, so that folder is created first.
string remote = Directory.CreateDirectory(Path.Combine(dir, "remote")).FullName;
using (var export = new ExportConstantRemoteModel()) {
  export.setModel(model);
  export.setDefaultCamera(new Camera("default"));
  Console.WriteLine($"{remote}: save {export.save(new Str(remote))}");
}
// Exit code 0 even when a save printed false; only a wrong argument count changes it.
return 0;
