// Stand-in for the native library exp (SelvaVan's Export module) and for the native objects of the
// other SelvaVan modules that it takes. It keeps what each exporter or builder is given and writes
// it out as plain `name: value` lines; it exports nothing in any real format.
#include <fstream>
#include <sstream>
#include <string>
#include <utility>
#include <vector>

#define EXPORT extern "C" __attribute__((visibility("default")))

typedef void (*ArgumentCallback)(const char* message, const char* paramName);
static ArgumentCallback argumentNullCallback = 0;

EXPORT void SWIGRegisterExceptionArgumentCallbacks_exp(ArgumentCallback argumentNull) {
  argumentNullCallback = argumentNull;
}

// False, after recording an ArgumentNullException for paramName, when object is null.
static bool given(const void* object, const char* paramName) {
  if (!object && argumentNullCallback) argumentNullCallback("Attempt to dereference null object", paramName);
  return object != 0;
}

// A stand-in object of another module: a text, and for a model its frame count.
struct StandInObject {
  std::string text;
  unsigned count;
};

EXPORT StandInObject* new_StandInObject(const char* text, unsigned count) {
  return new StandInObject{text ? text : "", count};
}
EXPORT const char* StandInObject_text(StandInObject* self) { return self->text.c_str(); }
EXPORT void delete_StandInObject(StandInObject* self) { delete self; }

template <typename T> static std::string str(T value) {
  std::ostringstream s;
  s << value;
  return s.str();
}
static std::string flag(int on) { return on ? "true" : "false"; }

// A collection's lines as one value.
static std::string oneLine(std::string text) {
  while (!text.empty() && text.back() == '\n') text.pop_back();
  for (size_t i; (i = text.find('\n')) != std::string::npos;) text.replace(i, 1, "; ");
  return text;
}

// What an exporter was given, as `name: value` lines in the order first given.
struct Record {
  std::vector<std::pair<std::string, std::string> > lines;
  void set(const std::string& name, const std::string& value) {
    for (auto& line : lines) if (line.first == name) { line.second = value; return; }
    add(name, value);
  }
  void add(const std::string& name, const std::string& value) { lines.push_back({name, value}); }
  std::string text() const {
    std::string t;
    for (auto& line : lines) t += line.first + ": " + line.second + "\n";
    return t;
  }
};

static bool fileExists(const std::string& fileName) { return std::ifstream(fileName).good(); }

static bool writeFile(const std::string& fileName, const std::string& text, bool append) {
  std::ofstream file(fileName, append ? std::ios::app : std::ios::trunc);
  return bool(file << text);
}

#define DELETE(Class) EXPORT void delete_##Class(Class* self) { delete self; }
#define SET_FLAG(Class, name) EXPORT void Class##_##name(Class* self, int on) { self->record.set(#name, flag(on)); }
#define SET_NUMBER(Class, name) EXPORT void Class##_##name(Class* self, unsigned n) { self->record.set(#name, str(n)); }
#define SET_STR(Class, name, param) \
  EXPORT void Class##_##name(Class* self, StandInObject* param) { if (given(param, #param)) self->record.set(#name, param->text); }
#define SET_VENDOR(Class) \
  EXPORT void Class##_setVendorNameAndApplication(Class* self, StandInObject* vendorName, StandInObject* vendorApplication) { \
    if (given(vendorName, "vendorName") && given(vendorApplication, "vendorApplication")) \
      self->record.set("vendorNameAndApplication", vendorName->text + ", " + vendorApplication->text); \
  }

// ExportComponent

struct ExportComponent {};
static bool initialized = false;
static const unsigned VERSION = 100;

EXPORT int ExportComponent_isInitialized() { return initialized; }
EXPORT int ExportComponent_initialize(StandInObject* instance) {
  if (instance) initialized = true;
  return instance != 0;
}
EXPORT int ExportComponent_isEvaluationVersion() { return true; }
EXPORT unsigned ExportComponent_version() { return VERSION; }
EXPORT StandInObject* ExportComponent_versionString() { return new StandInObject{str(VERSION), 0}; }
DELETE(ExportComponent)

// PropertyBuilderVTFx and PropertyBuilderPlot2d: each add call appends a line to the collection.

struct PropertyBuilder {
  StandInObject* collection;
  void add(const std::string& name, const std::string& value) { collection->text += name + ": " + value + "\n"; }
};
typedef PropertyBuilder PropertyBuilderVTFx;
typedef PropertyBuilder PropertyBuilderPlot2d;

#define ADD_FROM(Class, name, param) \
  EXPORT void Class##_##name(Class* self, StandInObject* param) { if (given(param, #param)) self->add(#name, param->text); }
#define ADD_NUMBER(name, Type) \
  EXPORT void PropertyBuilderVTFx_##name(PropertyBuilderVTFx* self, Type n) { self->add(#name, str(n)); }

EXPORT PropertyBuilderVTFx* new_PropertyBuilderVTFx(StandInObject* propSetCollection, StandInObject* resources) {
  if (!given(propSetCollection, "propSetCollection") || !given(resources, "resources")) return 0;
  return new PropertyBuilder{propSetCollection};
}
DELETE(PropertyBuilderVTFx)
ADD_FROM(PropertyBuilderVTFx, addFromModel, model)
ADD_FROM(PropertyBuilderVTFx, addFromView, view)
ADD_FROM(PropertyBuilderVTFx, addViewTitle, title)
ADD_NUMBER(addDefaultFramesPerSecond, double)
ADD_NUMBER(addNumberOfParticleTraceAnimationSteps, int)
ADD_NUMBER(addAnimationFirstFrameDelay, int)
ADD_NUMBER(addAnimationLastFrameDelay, int)
EXPORT void PropertyBuilderVTFx_addStartAnimation(PropertyBuilderVTFx* self, int startAnimation) {
  self->add("addStartAnimation", flag(startAnimation));
}
EXPORT void PropertyBuilderVTFx_addAnimatedCuttingPlane(PropertyBuilderVTFx* self, int index, int numFrames, double distance) {
  self->add("addAnimatedCuttingPlane", str(index) + ", " + str(numFrames) + ", " + str(distance));
}

EXPORT PropertyBuilderPlot2d* new_PropertyBuilderPlot2d(StandInObject* propSetCollection) {
  if (!given(propSetCollection, "propSetCollection")) return 0;
  return new PropertyBuilder{propSetCollection};
}
DELETE(PropertyBuilderPlot2d)
ADD_FROM(PropertyBuilderPlot2d, addFromPlot2d, overlayPlot)

// ExportVTFx

struct ExportVTFx {
  Record record;
  unsigned plotCount = 0;
  std::string lastFile;               // the last target written, a file
  StandInObject* lastMemoryFile = 0;  // or a memory file
};

EXPORT ExportVTFx* new_ExportVTFx__SWIG_0(int type, StandInObject* model) {
  if (!given(model, "model")) return 0;
  ExportVTFx* self = new ExportVTFx();
  self->record.set("type", str(type));
  self->record.set("model", model->text);
  return self;
}
EXPORT ExportVTFx* new_ExportVTFx__SWIG_1(int type, StandInObject* model, int forceIdenticalDatabase) {
  ExportVTFx* self = new_ExportVTFx__SWIG_0(type, model);
  if (self) self->record.set("forceIdenticalDatabase", flag(forceIdenticalDatabase));
  return self;
}
DELETE(ExportVTFx)

EXPORT void ExportVTFx_addProperties(ExportVTFx* self, StandInObject* properties) {
  if (given(properties, "properties")) self->record.add("properties", oneLine(properties->text));
}
EXPORT void ExportVTFx_addResources(ExportVTFx* self, StandInObject* resources) {
  if (given(resources, "resources")) self->record.add("resources", oneLine(resources->text));
}
EXPORT void ExportVTFx_clearPropertiesAndResources(ExportVTFx* self) {
  auto& lines = self->record.lines;
  for (auto line = lines.begin(); line != lines.end();)
    line = (line->first == "properties" || line->first == "resources") ? lines.erase(line) : line + 1;
}
EXPORT unsigned ExportVTFx_addPlotData(ExportVTFx* self, StandInObject* plotName, StandInObject* variableNames, StandInObject* variableValues) {
  if (!given(plotName, "plotName") || !given(variableNames, "variableNames") || !given(variableValues, "variableValues")) return 0;
  self->record.add("plot " + str(self->plotCount), plotName->text + "; " + variableNames->text + "; " + variableValues->text);
  return self->plotCount++;
}
SET_VENDOR(ExportVTFx)
EXPORT void ExportVTFx_setSnapshotImage(ExportVTFx* self, StandInObject* snapshotImage) {
  if (given(snapshotImage, "snapshotImage")) self->record.set("snapshotImage", snapshotImage->text);
}
SET_STR(ExportVTFx, setCaseName, name)
SET_STR(ExportVTFx, setCaseDescription, description)
EXPORT void ExportVTFx_setCustomLogo(ExportVTFx* self, StandInObject* logoImage, int position) {
  if (given(logoImage, "logoImage")) self->record.set("customLogo", logoImage->text + ", " + str(position));
}
SET_FLAG(ExportVTFx, setVisiblePartsOnly)
SET_FLAG(ExportVTFx, setStartAnimation)
SET_NUMBER(ExportVTFx, setCompressionLevel)
SET_STR(ExportVTFx, setPassword, password)
SET_FLAG(ExportVTFx, setCreateSignature)
SET_FLAG(ExportVTFx, setExportRelativeValues)
SET_FLAG(ExportVTFx, setWriteAsciiDataFiles)
SET_FLAG(ExportVTFx, setRelativeDisplacements)
SET_FLAG(ExportVTFx, setExportOnlyVisibleElements)
EXPORT int ExportVTFx_addUserTextFile(ExportVTFx* self, StandInObject* filename, StandInObject* content) {
  if (!given(filename, "filename") || !given(content, "content")) return false;
  self->record.add("userTextFile " + filename->text, oneLine(content->text));
  return true;
}

static int saveTo(ExportVTFx* self, StandInObject* fileName, bool append) {
  if (!given(fileName, "fileName") || (append && !fileExists(fileName->text))) return false;
  if (!writeFile(fileName->text, self->record.text(), append)) return false;
  self->lastFile = fileName->text;
  self->lastMemoryFile = 0;
  return true;
}
static int saveToMemory(ExportVTFx* self, StandInObject* vtfxMemoryFile, bool append) {
  if (!given(vtfxMemoryFile, "vtfxMemoryFile")) return false;
  vtfxMemoryFile->text = (append ? vtfxMemoryFile->text : "") + self->record.text();
  self->lastFile.clear();
  self->lastMemoryFile = vtfxMemoryFile;
  return true;
}
EXPORT int ExportVTFx_saveCase__SWIG_0(ExportVTFx* self, StandInObject* fileName) { return saveTo(self, fileName, false); }
EXPORT int ExportVTFx_appendCase__SWIG_0(ExportVTFx* self, StandInObject* fileName) { return saveTo(self, fileName, true); }
EXPORT int ExportVTFx_saveCase__SWIG_1(ExportVTFx* self, StandInObject* vtfxMemoryFile) { return saveToMemory(self, vtfxMemoryFile, false); }
EXPORT int ExportVTFx_appendCase__SWIG_1(ExportVTFx* self, StandInObject* vtfxMemoryFile) { return saveToMemory(self, vtfxMemoryFile, true); }
EXPORT void ExportVTFx_close(ExportVTFx* self) {
  if (self->lastMemoryFile) self->lastMemoryFile->text += "end\n";
  else if (!self->lastFile.empty()) writeFile(self->lastFile, "end\n", true);
  self->lastFile.clear();
  self->lastMemoryFile = 0;
}

// ExportDataSourceVTFx

struct ExportDataSourceVTFx {
  Record record;
};

EXPORT ExportDataSourceVTFx* new_ExportDataSourceVTFx(StandInObject* dataSource) {
  if (!given(dataSource, "dataSource")) return 0;
  ExportDataSourceVTFx* self = new ExportDataSourceVTFx();
  self->record.set("dataSource", dataSource->text);
  return self;
}
DELETE(ExportDataSourceVTFx)
SET_VENDOR(ExportDataSourceVTFx)
SET_NUMBER(ExportDataSourceVTFx, setCompressionLevel)
SET_STR(ExportDataSourceVTFx, setPassword, password)
SET_FLAG(ExportDataSourceVTFx, setCreateSignature)
SET_FLAG(ExportDataSourceVTFx, setWriteAsciiDataFiles)
SET_FLAG(ExportDataSourceVTFx, setExportSurfaceOnly)
SET_FLAG(ExportDataSourceVTFx, setRelativeDisplacements)
SET_FLAG(ExportDataSourceVTFx, setExportDerivedResultAsSelfContained)
EXPORT int ExportDataSourceVTFx_write__SWIG_0(ExportDataSourceVTFx* self, StandInObject* stateIds, StandInObject* spec, StandInObject* fileName) {
  if (!given(stateIds, "stateIds") || !given(spec, "spec") || !given(fileName, "fileName")) return false;
  return writeFile(fileName->text, self->record.text() + "states: " + stateIds->text + "\nspec: " + spec->text + "\n", false);
}
EXPORT int ExportDataSourceVTFx_write__SWIG_1(ExportDataSourceVTFx* self, StandInObject* fileName) {
  if (!given(fileName, "fileName")) return false;
  return writeFile(fileName->text, self->record.text() + "states: all\n", false);
}

// ExportCgeo and ExportWavefrontObj: one frame of a model.

struct FrameExport {
  std::string model;
  unsigned frameCount;
  unsigned frameIndex;
};
typedef FrameExport ExportCgeo;
typedef FrameExport ExportWavefrontObj;

static FrameExport* newFrameExport(StandInObject* model, unsigned frameIndex) {
  if (!given(model, "model")) return 0;
  return new FrameExport{model->text, model->count, frameIndex};
}
static int saveFrame(FrameExport* self, StandInObject* fileName, const char* paramName) {
  if (!given(fileName, paramName) || self->frameIndex >= self->frameCount) return false;
  return writeFile(fileName->text, "model: " + self->model + "\nframe: " + str(self->frameIndex) + "\n", false);
}

EXPORT ExportCgeo* new_ExportCgeo(StandInObject* model, unsigned frameIndex) { return newFrameExport(model, frameIndex); }
DELETE(ExportCgeo)
EXPORT int ExportCgeo_save(ExportCgeo* self, StandInObject* fileName) { return saveFrame(self, fileName, "fileName"); }

EXPORT ExportWavefrontObj* new_ExportWavefrontObj(StandInObject* model, unsigned frameIndex) { return newFrameExport(model, frameIndex); }
DELETE(ExportWavefrontObj)
EXPORT int ExportWavefrontObj_save(ExportWavefrontObj* self, StandInObject* objFilename) { return saveFrame(self, objFilename, "objFilename"); }

// ExportConstantRemoteModel

struct ExportConstantRemoteModel {
  Record record;
  bool hasModel = false;
};
static const int DATA_FORMAT_VERSION = 1;

EXPORT ExportConstantRemoteModel* new_ExportConstantRemoteModel() { return new ExportConstantRemoteModel(); }
DELETE(ExportConstantRemoteModel)
EXPORT int ExportConstantRemoteModel_dataFormatVersion() { return DATA_FORMAT_VERSION; }
EXPORT void ExportConstantRemoteModel_setModel(ExportConstantRemoteModel* self, StandInObject* model) {
  if (!given(model, "model")) return;
  self->record.set("model", model->text);
  self->hasModel = true;
}
SET_STR(ExportConstantRemoteModel, setDefaultCamera, camera)
SET_NUMBER(ExportConstantRemoteModel, setDefaultParticleTraceStepCount)

static int saveRemoteModel(ExportConstantRemoteModel* self, StandInObject* target, const char* paramName, const std::string& fileInTarget) {
  if (!given(target, paramName) || !self->hasModel) return false;
  return writeFile(target->text + fileInTarget, self->record.text(), false);
}
EXPORT int ExportConstantRemoteModel_save(ExportConstantRemoteModel* self, StandInObject* outputFolder) {
  return saveRemoteModel(self, outputFolder, "outputFolder", "/model.txt");
}
EXPORT int ExportConstantRemoteModel_saveBinBundle(ExportConstantRemoteModel* self, StandInObject* fileName) {
  return saveRemoteModel(self, fileName, "fileName", "");
}
EXPORT int ExportConstantRemoteModel_saveJsBundle(ExportConstantRemoteModel* self, StandInObject* fileName) {
  return saveRemoteModel(self, fileName, "fileName", "");
}
