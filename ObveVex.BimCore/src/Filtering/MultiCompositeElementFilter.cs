using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using ObveVex.Common.Filtering.Interfaces;

namespace ObveVex.BimCore.Filtering
{
    /// <summary>
    /// Passes an element that any one of its filters (usually AND groups) passes.
    /// </summary>
    public class MultiCompositeElementFilter : IMultiCompositionFilter<Element>
    {
        /// <inheritdoc />
        public string Name { get; set; } = "Any of";

        /// <inheritdoc />
        public string Guid { get; set; } = "9A3F1C2E-5B7D-4E60-8C14-2D6B0A7E3F95";

        /// <summary>
        /// The filters of which one must pass.
        /// </summary>
        public List<IFilter<Element>> Filters { get; } = new List<IFilter<Element>>();

        /// <inheritdoc />
        public bool Belongs(Element item)
        {
            return Filters.Any(f => f.Belongs(item));
        }

        /// <inheritdoc />
        public void Reset()
        {
            Filters.ForEach(f => f.Reset());
        }
    }
}
