// Stand-in for SelvaVan's UnstructGrid module: the types that the Export module takes, each holding a
// text.
namespace Ixrivex.SelvaVan.UnstructGrid {

public class UnstructGridModel : StandInObject {
  public UnstructGridModel(uint frameCount) : base("UnstructGridModel, " + frameCount + " frames", frameCount) {}
}

public class VTFxMemoryFile : StandInObject {
  public VTFxMemoryFile() : base("", 0) {}
}

public class DataSource : StandInObject {
  public DataSource(string name) : base(name, 0) {}
}

public class DataStateSpec : StandInObject {
  public DataStateSpec(string name) : base(name, 0) {}
}

}
