// Stand-in for the Revit API (RevitAPIUI.dll): the selection namespace, which 011 and 004 import but do not use.
namespace Autodesk.Revit.UI.Selection
{
    internal static class SelectionNamespace
    {
    }
}
