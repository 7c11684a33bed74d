// Stand-in for SelvaVan's Visualization and Plot2d modules: the types that the Export module takes,
// each holding its name.
namespace Ixrivex.SelvaVan.Visualization {

public class Camera : StandInObject {
  public Camera(string name) : base(name, 0) {}
}

public class View : StandInObject {
  public View(string name) : base(name, 0) {}
}

}

namespace Ixrivex.SelvaVan.Plot2d {

public class OverlayPlot : StandInObject {
  public OverlayPlot(string name) : base(name, 0) {}
}

}
