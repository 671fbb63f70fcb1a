// Stand-in for the Revit API (RevitAPI.dll): groups of elements and their types. The add-in only looks for
// and deletes groups (older tables were grouped); nothing in it makes one.
namespace Autodesk.Revit.DB
{
    /// <summary>A group of elements.</summary>
    public class Group : Element
    {
        internal Group()
        {
        }
    }

    /// <summary>The type of groups.</summary>
    public class GroupType : ElementType
    {
        internal GroupType()
        {
        }
    }
}
