using System.Collections.Generic;

namespace ObveVex.Utilities
{
    /// <summary>Collection helpers.</summary>
    public static class CollectionUtils
    {
        /// <summary>True for a null or empty list.</summary>
        public static bool IsNullOrEmptyIList<T>(this IList<T> list)
        {
            return list == null || list.Count == 0;
        }
    }
}
