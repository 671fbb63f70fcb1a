using System.Collections.Generic;
using System.Linq;
using OfficeOpenXml;

namespace ObveVex.Revit.ExcelReader
{
    /// <summary>
    /// A worksheet of a workbook read from a file, over EPPlus's ExcelWorksheet.
    /// </summary>
    public class EReaderWsheet
    {
        private readonly ExcelWorksheet _sheet;

        internal EReaderWsheet(ExcelWorksheet sheet, string uri)
        {
            _sheet = sheet;
            Uri = uri;
        }

        internal ExcelWorksheet Sheet => _sheet;

        /// <summary>
        /// The sheet's name.
        /// </summary>
        public string Name => _sheet.Name;

        /// <summary>
        /// Path of the file the sheet was read from.
        /// </summary>
        public string Uri { get; }

        /// <summary>
        /// The used range, null for an empty sheet.
        /// </summary>
        public EReaderAddress Dimension => _sheet.Dimension == null ? null : new EReaderAddress(_sheet.Dimension);

        /// <summary>
        /// All cells; index it with [row, column] or ["A1"] / ["A1:B2"].
        /// </summary>
        public EReaderRange Cells => new EReaderRange(_sheet.Cells, this);

        /// <summary>
        /// Addresses of the merged ranges, such as "B2:D4".
        /// </summary>
        public List<string> MergedCells => _sheet.MergedCells.ToList();

        /// <summary>
        /// The row with the given 1-based number.
        /// </summary>
        public EReaderRow Row(int row)
        {
            return new EReaderRow(_sheet.Row(row));
        }

        /// <summary>
        /// The column with the given 1-based number.
        /// </summary>
        public EReaderCol Column(int col)
        {
            return new EReaderCol(_sheet.Column(col));
        }

        /// <summary>
        /// The sheet's name.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }
    }
}
