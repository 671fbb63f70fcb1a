// Stand-in for the Revit API (RevitAPI.dll): sets handed to commands.
using System.Collections;
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public class ElementSet : IEnumerable
    {
        private readonly List<Element> _items = new List<Element>();

        public void Insert(Element element) => _items.Add(element);

        public IEnumerator GetEnumerator() => _items.GetEnumerator();
    }

    public class CategorySet
    {
    }
}
