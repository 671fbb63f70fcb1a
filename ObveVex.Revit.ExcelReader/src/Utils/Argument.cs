/*
 * Holds one value set at construction and readable only through IArgument.
 */
namespace ObveVex.Revit.ExcelReader.Utils
{
    internal class Argument<T> : IArgument<T>
    {
        private T _value;

        public Argument(T value)
        {
            _value = value;
        }

        /// <summary>
        /// The explicit implementation hides Value from references typed as Argument.
        /// </summary>
        T IArgument<T>.Value
        {
            get { return _value; }
        }
    }
}
