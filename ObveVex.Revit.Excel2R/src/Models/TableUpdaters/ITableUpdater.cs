namespace ObveVex.Revit.Excel2R.Models.TableUpdaters
{
    /// <summary>
    /// Redraws a table from the Excel file and sheet stored on its view.
    /// </summary>
    public interface ITableUpdater
    {
        /// <summary>
        /// Redraws the table; true when it was drawn again.
        /// </summary>
        bool Provide(ViewAndSettings item);
    }
}
