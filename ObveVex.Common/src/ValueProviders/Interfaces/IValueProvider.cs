namespace ObveVex.Common.ValueProviders.Interfaces
{
    /// <summary>
    /// Gives a value for an input.
    /// </summary>
    public interface IValueProvider<TIn, TOut>
    {
        /// <summary>
        /// The value for the input.
        /// </summary>
        TOut Provide(TIn item);
    }
}
