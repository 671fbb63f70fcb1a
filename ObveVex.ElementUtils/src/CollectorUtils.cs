using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace ObveVex.ElementUtils
{
    /// <summary>
    /// Collects elements of a document.
    /// </summary>
    public static class CollectorUtils
    {
        /// <summary>
        /// The elements of class T (or derived) that the view owns.
        /// </summary>
        public static List<T> GetElements<T>(Document document, ElementId viewId) where T : Element
        {
            return new FilteredElementCollector(document).OwnedByView(viewId).OfClass(typeof(T)).Cast<T>().ToList();
        }

        /// <summary>
        /// The element types of the class.
        /// </summary>
        public static List<Element> GetElementTypesOfClass(Document document, Type type)
        {
            return new FilteredElementCollector(document).OfClass(type).WhereElementIsElementType().ToList();
        }
    }
}
