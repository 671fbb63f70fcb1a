using ObveVex.Revit.FramingExtensions4D.Classes.DataClasses;
using ObveVex.Revit.FramingExtensions4D.Classes.Selection;
using ObveVex.Revit.FramingExtensions4D.Classes.Services.Search;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI.Selection;

namespace ObveVex.Revit.FramingExtensions4D.Classes.Framing.Bracing.BraceGroups.Modify
{
    /// <summary>
    /// An element passes only if the injected stud filter accepts it and its wall frame holds a
    /// bracing group segment for its UniqueId.
    /// </summary>
    public class BraceGroupElementSelectionFilter : ISelectionFilter
    {
        private readonly ISelectionFilter _studFilter;

        public BraceGroupElementSelectionFilter(ISelectionFilter studFilter)
        {
            _studFilter = studFilter;
        }

        public bool AllowElement(Element elem)
        {
            // Only allow stud elements, specifically those that belong to a brace group
            if (_studFilter.AllowElement(elem))
            {
                try
                {
                    // Check if this is a stud that belongs to a brace group
                    var totalFrame = ExtractFrameRelatedDataFromElement.GetFrameFromStud(elem);
                    // A stud with no frame or no common wall frame info is rejected.
                    if (totalFrame?.CommonWallFrameInfo != null)
                    {
                        var bracingGroup = totalFrame.FindBracingGroupSegmentByBeamUid(elem.UniqueId);
                        if (bracingGroup != null)
                        {
                            return true;
                        }
                    }
                }
                catch
                {
                    // If we can't get frame information, don't allow the element
                }
            }
            return false;
        }

        public bool AllowReference(Reference reference, XYZ position)
        {
            // Picks by reference (faces, edges, points) are always refused, so only whole elements
            // can be selected.
            return false;
        }
    }
}
