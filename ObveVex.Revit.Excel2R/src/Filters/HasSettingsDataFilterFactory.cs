using ObveVex.BimCore.Filtering;
using ObveVex.Common.Filtering.Implementations;
using ObveVex.Common.Filtering.Interfaces;
using ObveVex.Common.ValueProviders.Interfaces;
using ObveVex.Repository.Data.Factory.Interfaces;
using ObveVex.Revit.Excel2R.Persistance;
using Autodesk.Revit.DB;

namespace ObveVex.Revit.Excel2R.Filters
{
    /// <summary>
    /// The has settings data filter factory.
    /// </summary>
    public class HasSettingsDataFilterFactory : IFactory<IMultiCompositionFilter<Element>>
    {
        /// <summary>
        /// Gets or sets the view settings provider.
        /// </summary>
        public IValueProvider<Element, SettingsData> ViewSettingsProvider { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="HasSettingsDataFilterFactory"/> class.
        /// </summary>
        /// <param name="viewSettingsProvider">
        /// The view settings provider.
        /// </param>
        public HasSettingsDataFilterFactory(IValueProvider<Element, SettingsData> viewSettingsProvider)
        {
            ViewSettingsProvider = viewSettingsProvider;
        }

        /// <summary>
        /// The construct.
        /// </summary>
        /// <returns>
        /// The <see cref="IMultiCompositionFilter"/>.
        /// </returns>
        public IMultiCompositionFilter<Element> Construct()
        {
            // Wraps a single filter in an AND group inside a multi-composite filter, which the
            // factory interface requires; adding another filter to the same AND group makes both
            // conditions required.
            var filter1 = new HasSettingsDataFilter(ViewSettingsProvider);

            // With one member the AND group passes exactly what the settings filter passes.
            var compositeFilterAndFilter1 = new CompositeElementAndFilter<Element>();

            compositeFilterAndFilter1.Filters.Add(filter1);

            var mutiFilter = new MultiCompositeElementFilter();

            mutiFilter.Filters.Add(compositeFilterAndFilter1);

            return mutiFilter;
        }
    }
}
