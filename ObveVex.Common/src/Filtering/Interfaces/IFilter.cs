namespace ObveVex.Common.Filtering.Interfaces
{
    /// <summary>
    /// Decides whether an item belongs to a set; Name and Guid identify the filter.
    /// </summary>
    public interface IFilter<T>
    {
        /// <summary>
        /// The filter's name.
        /// </summary>
        string Name { get; }

        /// <summary>
        /// The filter's identifier.
        /// </summary>
        string Guid { get; }

        /// <summary>
        /// True when the item passes the filter.
        /// </summary>
        bool Belongs(T item);

        /// <summary>
        /// Clears any state kept between calls of Belongs.
        /// </summary>
        void Reset();
    }

    /// <summary>
    /// A filter made of other filters.
    /// </summary>
    public interface IMultiCompositionFilter<T> : IFilter<T>
    {
    }
}
