using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace ObveVex.ElementExtentions
{
    /// <summary>
    /// Look-ups and deletion on a document.
    /// </summary>
    public static class DocumentExtentions
    {
        /// <summary>
        /// The element of the id, or null.
        /// </summary>
        public static Element GetElement(this Document document, long id)
        {
            return document.GetElement(new ElementId(id));
        }

        /// <summary>
        /// Deletes the element and what it owns.
        /// </summary>
        public static void DeleteElement(this Document document, Element element)
        {
            document.Delete(element.Id);
        }

        /// <summary>
        /// The line styles: the projection styles of the subcategories of Lines; null without a Lines category.
        /// </summary>
        public static List<GraphicsStyle> GetLineStyles(this Document document)
        {
            return document.Settings.Categories[BuiltInCategory.OST_Lines]?.SubCategories
                .Cast<Category>()
                .Select(c => c.GetGraphicsStyle(GraphicsStyleType.Projection))
                .Where(s => s != null)
                .ToList();
        }

        /// <summary>
        /// The document's line patterns.
        /// </summary>
        public static List<LinePatternElement> GetLinePatternElements(this Document document)
        {
            return new FilteredElementCollector(document).OfClass(typeof(LinePatternElement)).Cast<LinePatternElement>().ToList();
        }

        /// <summary>
        /// The solid fill pattern for drafting, or null when the document has none.
        /// </summary>
        public static FillPatternElement GetSolidFillPatternElement(this Document document)
        {
            return new FilteredElementCollector(document).OfClass(typeof(FillPatternElement)).Cast<FillPatternElement>()
                .FirstOrDefault(p => p.GetFillPattern().IsSolidFill && p.GetFillPattern().Target == FillPatternTarget.Drafting);
        }
    }
}
