using ObveVex.Revit.ExcelReader.Style;
using OfficeOpenXml;

namespace ObveVex.Revit.ExcelReader
{
    /// <summary>
    /// A worksheet column, over EPPlus's ExcelColumn.
    /// </summary>
    public class EReaderCol
    {
        private readonly ExcelColumn _column;

        internal EReaderCol(ExcelColumn column)
        {
            _column = column;
        }

        /// <summary>
        /// Width in Excel's character units (widths of the default font's digit).
        /// </summary>
        public double Width => _column.Width;

        /// <summary>
        /// True for a hidden column.
        /// </summary>
        public bool Hidden => _column.Hidden;

        /// <summary>
        /// The column's style.
        /// </summary>
        public EReaderStyle Style => new EReaderStyle(_column.Style);
    }
}
