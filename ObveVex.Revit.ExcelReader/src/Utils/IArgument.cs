namespace ObveVex.Revit.ExcelReader.Utils
{
    /// <summary>
    /// A value handed over as an argument.
    /// </summary>
    internal interface IArgument<T>
    {
        /// <summary>
        /// The value.
        /// </summary>
        T Value { get; }
    }
}
