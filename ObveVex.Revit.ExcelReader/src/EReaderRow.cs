using OfficeOpenXml;

namespace ObveVex.Revit.ExcelReader
{
    /// <summary>
    /// A worksheet row, over EPPlus's ExcelRow.
    /// </summary>
    public class EReaderRow
    {
        private readonly ExcelRow _row;

        internal EReaderRow(ExcelRow row)
        {
            _row = row;
        }

        /// <summary>
        /// Height in points.
        /// </summary>
        public double Height => _row.Height;

        /// <summary>
        /// True for a hidden row.
        /// </summary>
        public bool Hidden => _row.Hidden;

        /// <summary>
        /// An id that is the same for every read of the same row of the same sheet.
        /// </summary>
#pragma warning disable CS0612 // EPPlus marks RowID obsolete; it is still the row's id.
        public ulong RowID => _row.RowID;
#pragma warning restore CS0612
    }
}
