namespace ObveVex.Revit.Excel2R.Models.SheetAnalyzer
{
    /// <summary>
    /// The xy e 2 r.
    /// </summary>
    public class XYE2R
    {
        /// <summary>
        /// Gets or sets the x.
        /// </summary>
        public double X { get; set; }

        /// <summary>
        /// Gets or sets the y.
        /// </summary>
        public double Y { get; set; }
    }
}
