// Stand-in for the Revit API (RevitAPI.dll): dimensions and tags, which the framing dimensioning library pairs
// (DimensionAndTag); nothing here makes one.
namespace Autodesk.Revit.DB
{
    /// <summary>A dimension in a view.</summary>
    public class Dimension : Element
    {
        internal Dimension()
        {
        }
    }

    /// <summary>A tag of an element in a view.</summary>
    public class IndependentTag : Element
    {
        internal IndependentTag()
        {
        }
    }
}
