using ObveVex.BimCore.Filtering;
using ObveVex.BimCore.Filtering.ElementFilters;
using ObveVex.Common.Filtering.Implementations;
using ObveVex.Common.Filtering.Interfaces;
using ObveVex.Repository.Data.Factory.Interfaces;
using Autodesk.Revit.DB;

namespace ObveVex.Revit.Excel2R.Filters
{
    /// <summary>
    /// The is legend view filter factory.
    /// </summary>
    public class IsLegendViewFilterFactory : IFactory<IMultiCompositionFilter<Element>>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="IsLegendViewFilterFactory"/> class.
        /// </summary>
        public IsLegendViewFilterFactory()
        {
        }

        /// <summary>
        /// The construct.
        /// </summary>
        /// <returns>
        /// The <see cref="IMultiCompositionFilter"/>.
        /// </returns>
        public IMultiCompositionFilter<Element> Construct()
        {
            // Same wrapping as the settings-data factory: one legend view check in an AND group
            // inside a multi-composite filter.
            var filter1 = new IsLegendViewFilter();

            var compositeFilterAndFilter1 = new CompositeElementAndFilter<Element>();

            compositeFilterAndFilter1.Filters.Add(filter1);

            var mutiFilter = new MultiCompositeElementFilter();

            // A single group means the result accepts only legend views.
            mutiFilter.Filters.Add(compositeFilterAndFilter1);

            return mutiFilter;
        }
    }
}
