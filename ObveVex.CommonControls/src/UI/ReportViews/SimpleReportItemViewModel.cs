namespace ObveVex.CommonControls.UI.ReportViews
{
    /// <summary>One line of a report: the group it is listed under, the element it is about, and the message.</summary>
    public class SimpleReportItemViewModel
    {
        /// <summary>Creates the line.</summary>
        public SimpleReportItemViewModel(string category, string name, string message)
        {
            Category = category;
            Name = name;
            Message = message;
        }

        /// <summary>Gets the group heading the line is listed under.</summary>
        public string Category { get; }

        /// <summary>Gets the name of the element.</summary>
        public string Name { get; }

        /// <summary>Gets the message about the element.</summary>
        public string Message { get; }
    }
}
