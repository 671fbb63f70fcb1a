// Stand-in for the Revit API (RevitAPIUI.dll): the filter a user's pick of elements goes through.
using Autodesk.Revit.DB;

namespace Autodesk.Revit.UI.Selection
{
    /// <summary>Decides which elements a user may pick.</summary>
    public interface ISelectionFilter
    {
        bool AllowElement(Element elem);
    }
}
