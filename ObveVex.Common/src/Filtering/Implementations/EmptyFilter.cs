using ObveVex.Common.Filtering.Interfaces;

namespace ObveVex.Common.Filtering.Implementations
{
    /// <summary>
    /// Filters nothing out: every item belongs.
    /// </summary>
    public class EmptyFilter<T> : IMultiCompositionFilter<T>
    {
        /// <inheritdoc />
        public string Name { get; set; } = "Everything";

        /// <inheritdoc />
        public string Guid { get; set; } = "C4D7A1E2-96B3-4F0E-8A25-3B6D9E0F1C72";

        /// <inheritdoc />
        public bool Belongs(T item)
        {
            return true;
        }

        /// <summary>
        /// Keeps no state, so there is nothing to reset.
        /// </summary>
        public void Reset()
        {
        }
    }
}
