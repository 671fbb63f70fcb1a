using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using ObveVex.Common.ValueProviders.Interfaces;

namespace ObveVex.BimCore.Services.ElementProviders
{
    /// <summary>
    /// The document's elements of a class (or derived from it).
    /// </summary>
    public class ElementsProviderOfType : IValueProvider<Document, List<Element>>
    {
        private readonly Type _type;

        /// <summary>
        /// Takes the class of the elements.
        /// </summary>
        public ElementsProviderOfType(Type type)
        {
            _type = type;
        }

        /// <inheritdoc />
        public List<Element> Provide(Document item)
        {
            return new FilteredElementCollector(item).OfClass(_type).ToList();
        }
    }
}
