using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace ObveVex.ElementUtils.StorageClasses
{
    /// <summary>
    /// An element's id and unique id, kept (as XML) to find the element again later.
    /// </summary>
    public class ElementIdAndGuid
    {
        /// <summary>
        /// The element's id number.
        /// </summary>
        public long Id { get; set; }

        /// <summary>
        /// The element's UniqueId, which tells it apart should the id be reused.
        /// </summary>
        public string Guid { get; set; }

        /// <summary>
        /// The ids and unique ids of the elements.
        /// </summary>
        public static List<ElementIdAndGuid> ConvertList(IEnumerable<Element> elements)
        {
            return elements.Select(e => new ElementIdAndGuid { Id = e.Id.Value, Guid = e.UniqueId }).ToList();
        }

        /// <summary>
        /// Deletes the kept elements that are still in the document and owned by the view; false when a
        /// deletion fails.
        /// </summary>
        public static bool DeleteElementsByOwnerView(Document document, ElementId viewId, List<ElementIdAndGuid> elements)
        {
            try
            {
                foreach (var kept in elements)
                {
                    var element = document.GetElement(new ElementId(kept.Id));
                    if (element != null && element.UniqueId == kept.Guid && element.OwnerViewId == viewId)
                    {
                        document.Delete(element.Id);
                    }
                }

                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
