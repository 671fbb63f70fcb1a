// Stand-in for the Revit API (RevitAPIUI.dll): the selection namespace, which ObveVex.Revit.Extentions imports but does not use.
namespace Autodesk.Revit.UI.Selection
{
    internal static class SelectionNamespace
    {
    }
}
