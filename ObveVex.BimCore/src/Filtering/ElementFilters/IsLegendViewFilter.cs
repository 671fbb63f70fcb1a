using Autodesk.Revit.DB;
using ObveVex.Common.Filtering.Interfaces;

namespace ObveVex.BimCore.Filtering.ElementFilters
{
    /// <summary>
    /// Passes legend views.
    /// </summary>
    public class IsLegendViewFilter : IFilter<Element>
    {
        /// <inheritdoc />
        public bool Belongs(Element item)
        {
            return item is View view && view.ViewType == ViewType.Legend;
        }

        /// <summary>
        /// Keeps no state, so there is nothing to reset.
        /// </summary>
        public void Reset()
        {
        }
    }
}
