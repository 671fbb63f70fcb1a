namespace ObveVex.Wpf.Extensions.Enums
{
    /// <summary>
    /// One enum value with the text shown for it, for lists bound to an enum.
    /// </summary>
    public class EnumerationMember
    {
        /// <summary>Gets or sets the text shown for the value.</summary>
        public string Description { get; set; }

        /// <summary>Gets or sets the enum value.</summary>
        public object Value { get; set; }
    }
}
