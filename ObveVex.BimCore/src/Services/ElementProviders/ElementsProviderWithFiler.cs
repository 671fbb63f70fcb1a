using System.Collections.Generic;
using Autodesk.Revit.DB;
using ObveVex.Common.Filtering.Interfaces;
using ObveVex.Common.ValueProviders.Interfaces;

namespace ObveVex.BimCore.Services.ElementProviders
{
    /// <summary>
    /// The elements of another provider that pass a filter; the filter is reset before each pass.
    /// </summary>
    public class ElementsProviderWithFiler : IValueProvider<Document, List<Element>>
    {
        private readonly IValueProvider<Document, List<Element>> _elementsProvider;
        private readonly IFilter<Element> _filter;

        /// <summary>
        /// Takes the provider (and filter) the elements come from.
        /// </summary>
        public ElementsProviderWithFiler(IValueProvider<Document, List<Element>> elementsProvider, IFilter<Element> filter)
        {
            _elementsProvider = elementsProvider;
            _filter = filter;
        }

        /// <inheritdoc />
        public List<Element> Provide(Document item)
        {
            _filter.Reset();
            return _elementsProvider.Provide(item).FindAll(_filter.Belongs);
        }
    }
}
