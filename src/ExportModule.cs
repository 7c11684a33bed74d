/*
 * Declares an empty export module class with only a no-argument constructor.
 */
namespace Ixrivex.SelvaVan.Export
{
  public class ExportModule
  {
    public ExportModule()
	{
	}
  }
}
