using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using ObveVex.Common.ValueProviders.Interfaces;

namespace ObveVex.BimCore.Services.ElementProviders
{
    /// <summary>
    /// The elements of another provider that are of type T, as T.
    /// </summary>
    public class ElementProviderWithCast<T> : IValueProvider<Document, List<T>> where T : Element
    {
        private readonly IValueProvider<Document, List<Element>> _elementsProvider;

        /// <summary>
        /// Takes the provider (and filter) the elements come from.
        /// </summary>
        public ElementProviderWithCast(IValueProvider<Document, List<Element>> elementsProvider)
        {
            _elementsProvider = elementsProvider;
        }

        /// <inheritdoc />
        public List<T> Provide(Document item)
        {
            return _elementsProvider.Provide(item).OfType<T>().ToList();
        }
    }
}
