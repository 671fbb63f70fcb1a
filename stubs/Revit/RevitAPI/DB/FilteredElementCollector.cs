// Stand-in for the Revit API (RevitAPI.dll): filters a document's elements by class, element types and owner view.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    /// <summary>A document's elements, in id order, narrowed by filters.</summary>
    public class FilteredElementCollector : IEnumerable<Element>
    {
        private IEnumerable<Element> _elements;

        public FilteredElementCollector(Document document)
        {
            _elements = document.Elements.OrderBy(e => e.Id.Value).ToList();
        }

        /// <summary>Keeps elements of the class or of classes derived from it.</summary>
        public FilteredElementCollector OfClass(Type type)
        {
            _elements = _elements.Where(type.IsInstanceOfType);
            return this;
        }

        public FilteredElementCollector WhereElementIsElementType()
        {
            _elements = _elements.Where(e => e is ElementType);
            return this;
        }

        public FilteredElementCollector OwnedByView(ElementId viewId)
        {
            _elements = _elements.Where(e => e.OwnerViewId == viewId);
            return this;
        }

        public IEnumerator<Element> GetEnumerator() => _elements.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
