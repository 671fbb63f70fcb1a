using ObveVex.Revit.ExcelReader.Style;
using OfficeOpenXml;

namespace ObveVex.Revit.ExcelReader
{
    /// <summary>
    /// A cell or a range of cells, over EPPlus's ExcelRange; Start and End come from its address.
    /// </summary>
    public class EReaderRange : EReaderAddress
    {
        private readonly ExcelRange _range;
        private readonly EReaderWsheet _sheet;

        internal EReaderRange(ExcelRange range, EReaderWsheet sheet)
            : base(range)
        {
            _range = range;
            _sheet = sheet;
        }

        internal ExcelRange Range => _range;

        /// <summary>
        /// The cell at a 1-based row and column of the worksheet.
        /// </summary>
        public EReaderRange this[int row, int col] => new EReaderRange(_sheet.Sheet.Cells[row, col], _sheet);

        /// <summary>
        /// The cell or range at an address of the worksheet, such as "A1" or "B2:D4".
        /// </summary>
        public EReaderRange this[string address] => new EReaderRange(_sheet.Sheet.Cells[address], _sheet);

        /// <summary>
        /// The stored value of the first cell.
        /// </summary>
        public object Value => _range.Value;

        /// <summary>
        /// The value as Excel shows it, with its number format applied.
        /// </summary>
        public string Text => _range.Text;

        /// <summary>
        /// True when the range lies in a merged range.
        /// </summary>
        public bool Merge => _range.Merge;

        /// <summary>
        /// The address, such as "B2" or "B2:D4".
        /// </summary>
        public string Address => _range.Address;

        /// <summary>
        /// The worksheet holding the range.
        /// </summary>
        public EReaderWsheet Worksheet => _sheet;

        /// <summary>
        /// The style of the range.
        /// </summary>
        public EReaderStyle Style => new EReaderStyle(_range.Style);
    }
}
