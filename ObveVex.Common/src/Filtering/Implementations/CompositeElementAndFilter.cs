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
