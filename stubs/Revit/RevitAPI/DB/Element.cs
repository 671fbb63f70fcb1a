// Stand-in for the Revit API (RevitAPI.dll): the base of everything a document holds.
namespace Autodesk.Revit.DB
{
    public class Element
    {
        public ElementId Id { get; internal set; } = ElementId.InvalidElementId;

        public Document Document { get; internal set; }

        public virtual string Name { get; set; } = "";
    }
}
