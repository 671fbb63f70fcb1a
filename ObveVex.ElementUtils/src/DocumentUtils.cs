using Autodesk.Revit.DB;

namespace ObveVex.ElementUtils
{
    /// <summary>
    /// Deletes elements from a document.
    /// </summary>
    public static class DocumentUtils
    {
        /// <summary>
        /// Deletes the elements of the set that are still in the document.
        /// </summary>
        public static void DeleteElement(Document document, ElementSet elements)
        {
            foreach (Element element in elements)
            {
                DeleteElement(document, element);
            }
        }

        /// <summary>
        /// Deletes the element when it is still in the document.
        /// </summary>
        public static void DeleteElement(Document document, Element element)
        {
            if (document.GetElement(element.Id) != null)
            {
                document.Delete(element.Id);
            }
        }
    }
}
