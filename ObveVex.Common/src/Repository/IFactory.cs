namespace ObveVex.Repository.Data.Factory.Interfaces
{
    /// <summary>
    /// Builds a new object.
    /// </summary>
    public interface IFactory<T>
    {
        /// <summary>
        /// A new object.
        /// </summary>
        T Construct();
    }
}
