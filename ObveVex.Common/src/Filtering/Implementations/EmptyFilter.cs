using ObveVex.Common.Filtering.Interfaces;

namespace ObveVex.Common.Filtering.Implementations
{
    /// <summary>
    /// Filters nothing out: every item belongs.
    /// </summary>
    public class EmptyFilter<T> : IMultiCompositionFilter<T>
    {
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
