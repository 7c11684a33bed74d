// Stand-in for SelvaVan's Core module: the types that the Export module takes, each holding a text.
namespace Ixrivex.SelvaVan {

using System;
using System.Globalization;

public class Instance : StandInObject {
  public Instance() : base("Instance", 0) {}
}

public class Str : StandInObject {
  public Str(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) {}
  public Str(string text) : base(text, 0) {}
}

public class StrArr : StandInObject {
  public StrArr(params string[] values) : base(string.Join(", ", values), 0) {}
}

public class IntArr : StandInObject {
  public IntArr(params int[] values) : base(string.Join(", ", values), 0) {}
}

public class ArrDoubleArr : StandInObject {
  public ArrDoubleArr(params double[][] arrays) : base(string.Join("; ", Array.ConvertAll(arrays,
    a => string.Join(" ", Array.ConvertAll(a, v => v.ToString(CultureInfo.InvariantCulture))))), 0) {}
}

public class Image : StandInObject {
  public Image(uint width, uint height) : base(width + "x" + height, 0) {}
}

public class PropertySetCollection : StandInObject {
  public PropertySetCollection() : base("", 0) {}
}

public class ImageResources : StandInObject {
  public ImageResources() : base("", 0) {}
}

}
