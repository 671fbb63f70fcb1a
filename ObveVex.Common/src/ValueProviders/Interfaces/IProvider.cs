namespace ObveVex.Common.ValueProviders.Interfaces
{
    /// <summary>
    /// Gives a value without an input.
    /// </summary>
    public interface IProvider<T>
    {
        /// <summary>
        /// The value.
        /// </summary>
        T Provide();
    }
}
