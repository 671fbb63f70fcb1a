using System.Collections.Generic;
using System.Linq;
using ObveVex.Common.Filtering.Interfaces;

namespace ObveVex.Common.Filtering.Implementations
{
    /// <summary>
    /// Passes an item that every one of its filters passes; with no filters it passes everything.
    /// </summary>
    public class CompositeElementAndFilter<T> : IMultiCompositionFilter<T>
    {
        /// <inheritdoc />
        public string Name { get; set; } = "All of";

        /// <inheritdoc />
        public string Guid { get; set; } = "5E0B7F5C-2A8D-4C1B-9C43-7A1E2F3D4B60";

        /// <summary>
        /// The filters an item must all pass.
        /// </summary>
        public List<IFilter<T>> Filters { get; } = new List<IFilter<T>>();

        /// <inheritdoc />
        public bool Belongs(T item)
        {
            return Filters.All(f => f.Belongs(item));
        }

        /// <inheritdoc />
        public void Reset()
        {
            Filters.ForEach(f => f.Reset());
        }
    }
}
