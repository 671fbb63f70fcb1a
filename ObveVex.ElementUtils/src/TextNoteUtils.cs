using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace ObveVex.ElementUtils
{
    /// <summary>
    /// Text note types of a document.
    /// </summary>
    public static class TextNoteUtils
    {
        /// <summary>
        /// All text note types ("fonts") of the document.
        /// </summary>
        public static List<TextNoteType> CollectAllFonts(Document document)
        {
            return new FilteredElementCollector(document).OfClass(typeof(TextNoteType)).Cast<TextNoteType>().ToList();
        }
    }
}
