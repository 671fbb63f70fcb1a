// Stand-in for the Revit API (RevitAPI.dll): a document holding its elements by id, in memory.
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public class Document
    {
        private readonly Dictionary<ElementId, Element> _elements = new Dictionary<ElementId, Element>();
        private long _nextId = 1;

        public string Title { get; set; } = "Project1";

        public Element GetElement(ElementId id)
        {
            return id != null && _elements.TryGetValue(id, out var element) ? element : null;
        }

        /// <summary>Adds an element to the document and gives it the next free id.</summary>
        internal T Add<T>(T element) where T : Element
        {
            element.Id = new ElementId(_nextId++);
            element.Document = this;
            _elements.Add(element.Id, element);
            return element;
        }

        internal IEnumerable<Element> Elements => _elements.Values;
    }
}
