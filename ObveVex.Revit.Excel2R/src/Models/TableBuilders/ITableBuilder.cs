namespace ObveVex.Revit.Excel2R.Models.TableBuilders
{
    /// <summary>
    /// Draws one Excel sheet into a Revit view and stores the table's settings on it.
    /// </summary>
    public interface ITableBuilder
    {
        /// <summary>
        /// Draws the table; true when elements were drawn and the settings stored.
        /// </summary>
        bool Provide(TableDrawSettings tableDrawSettings);
    }
}
