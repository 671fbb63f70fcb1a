namespace ObveVex.Common.Events
{
    /// <summary>
    /// A validation error of one view-model property, passed between view models.
    /// </summary>
    public class ViewModelError
    {
        /// <summary>Creates the error; without content it names only the property whose error goes.</summary>
        public ViewModelError(string propertyPath, string errorContent = null)
        {
            PropertyPath = propertyPath;
            ErrorContent = errorContent;
        }

        /// <summary>Gets the path of the property.</summary>
        public string PropertyPath { get; }

        /// <summary>Gets the error text.</summary>
        public string ErrorContent { get; }
    }
}
