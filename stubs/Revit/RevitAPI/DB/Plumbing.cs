// Stand-in for the Revit API (RevitAPI.dll): the plumbing namespace, which the add-in imports but does not use.
namespace Autodesk.Revit.DB.Plumbing
{
    internal static class PlumbingNamespace
    {
    }
}
