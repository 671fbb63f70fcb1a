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
        public string Name { get; set; } = "Is legend view";

        /// <inheritdoc />
        public string Guid { get; set; } = "E1B84C3A-0F6D-4A27-B9E5-71C2D8F04A13";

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
