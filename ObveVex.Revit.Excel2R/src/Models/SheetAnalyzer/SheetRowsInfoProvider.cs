namespace ObveVex.Revit.Excel2R.Models.SheetAnalyzer
{
    using System.Collections.Generic;
    using ObveVex.Common.ValueProviders.Interfaces;
    using ObveVex.ElementExtentions;
    using ObveVex.Revit.Excel2R.Models.SheetAnalyzer;
    using ObveVex.Revit.Extentions.Utilities;
    using ObveVex.Revit.ExcelReader;
    using ObveVex.Revit.ExcelReader.Models;
    using ObveVex.Utilities;
    using Autodesk.Revit.DB;

    /// <summary>
    /// The sheet position provider.
    /// </summary>
    public class SheetRowsInfoProvider : IValueProvider<EReaderWsheet, IEnumerable<ERow>>
    {
        /// <summary>
        /// The _doc h.
        /// </summary>
        private DocumentContainer _docH;

        /// <summary>
        /// The _left dir.
        /// </summary>
        private XYZ _leftDir = new XYZ(1, 0, 0);

        /// <summary>
        /// The _top dir.
        /// </summary>
        private XYZ _topDir = new XYZ(0, -1, 0);

        /// <summary>
        /// The _lenght converter.
        /// </summary>
        private IValueProvider<double, double> _lenghtConverter;

        /// <summary>
        /// The _height converter.
        /// </summary>
        private IValueProvider<double, double> _heightConverter;

        /// <summary>
        /// The _cell lenght in ft.
        /// </summary>
        private IValueProvider<EReaderRange, double> _cellLenghtInFt;

        /// <summary>
        /// The _cell height in ft.
        /// </summary>
        private IValueProvider<EReaderRange, double> _cellHeightInFt;

        /// <summary>
        /// The _font side padding in ft provider.
        /// </summary>
        private IValueProvider<FontStyleExcel, double> _fontSidePaddingInFtProvider;

        /// <summary>
        /// Initializes a new instance of the <see cref="SheetRowsInfoProvider"/> class.
        /// </summary>
        /// <param name="docH">
        /// The doc h.
        /// </param>
        /// <param name="lenghtConverter">
        /// The lenght converter.
        /// </param>
        /// <param name="heightConverter">
        /// The height converter.
        /// </param>
        /// <param name="cellLenghtInFt">
        /// The cell lenght in ft.
        /// </param>
        /// <param name="cellHeightInFt">
        /// The cell height in ft.
        /// </param>
        /// <param name="fontSidePaddingInFtProvider">
        /// The font Side Padding In Ft Provider.
        /// </param>
        public SheetRowsInfoProvider(
            DocumentContainer docH, 
            IValueProvider<double, double> lenghtConverter, 
            IValueProvider<double, double> heightConverter, 
            IValueProvider<EReaderRange, double> cellLenghtInFt, 
            IValueProvider<EReaderRange, double> cellHeightInFt, 
            IValueProvider<FontStyleExcel, double> fontSidePaddingInFtProvider)
        {
            _docH = docH;
            _lenghtConverter = lenghtConverter;
            _heightConverter = heightConverter;
            _cellLenghtInFt = cellLenghtInFt;
            _cellHeightInFt = cellHeightInFt;
            _fontSidePaddingInFtProvider = fontSidePaddingInFtProvider;
        }

        /// <summary>
        /// The provide.
        /// </summary>
        /// <param name="sheet">
        /// The sheet.
        /// </param>
        /// <returns>
        /// The <see cref="IEnumerable{ERow}"/>.
        /// </returns>
        public IEnumerable<ERow> Provide(EReaderWsheet sheet)
        {
            if (sheet != null)
            {
                // Y runs downward from zero; each visible row moves it by its own height in feet,
                // so rows stack top to bottom.
                XYZ currentLocation = XYZ.Zero;
                List<ERow> rows = new List<ERow>();
                // Bounds are inclusive and come from the used range, so leading empty rows before
                // Dimension.Start are never measured.
                for (int rowIndexInSheet = sheet.Dimension.Start.Row; rowIndexInSheet <= sheet.Dimension.End.Row; rowIndexInSheet++)
                {
                    var rowInSheet = sheet.Row(rowIndexInSheet);
                    // Hidden rows and rows of zero height are dropped entirely and take no
                    // vertical space.
                    if (!rowInSheet.Hidden && !DoubleUtilities.IsDoublesEqual(rowInSheet.Height, 0))
                    {
                        var row = new ERow();
                        row.SP = new XYZ(0, currentLocation.Y, 0);
                        row.Row = rowInSheet;
                        row.RowHeightIfFt = _heightConverter.Provide(rowInSheet.Height);
                        // Cells get the row's top Y now; their corner points are finished below
                        // once sizes are known.
                        row.Cells = GetRowCells(sheet, rowIndexInSheet, currentLocation.Y);
                        foreach (var cell in row.Cells)
                        {
                            cell.ParentRow = row;
                            // Cell width and height come from the range, which can span merged
                            // cells, so they can exceed the column width and row height.
                            cell.EntireCellWidthInFt = _cellLenghtInFt.Provide(cell.Cell);
                            cell.EntireCellHeightIfFt = _cellHeightInFt.Provide(cell.Cell);

                            // Corners are derived from the left top point: right goes along +X,
                            // down along -Y. Example: LTP (2,-1), width 3, height 0.5 gives RTP
                            // (5,-1), LBP (2,-1.5), RBP (5,-1.5).
                            cell.RTP = cell.LTP + (_leftDir * cell.EntireCellWidthInFt);
                            cell.LBP = cell.LTP + (_topDir * cell.EntireCellHeightIfFt);
                            cell.RBP = cell.RTP + (_topDir * cell.EntireCellHeightIfFt);
                        }

                        // Advances by the row height alone, not the merged cell height, so merged
                        // cells overlap the rows below them.
                        currentLocation += _topDir * _heightConverter.Provide(rowInSheet.Height);
                        rows.Add(row);
                    }
                }

                return rows;
            }

            // A null sheet gives null rather than an empty list; SheetInfoProvider then throws on
            // Any and returns null.
            return null;
        }

        /// <summary>
        /// The get row cells.
        /// </summary>
        /// <param name="sheet">
        /// The sheet.
        /// </param>
        /// <param name="row">
        /// The row.
        /// </param>
        /// <param name="y">
        /// The y.
        /// </param>
        /// <returns>
        /// The <see cref="IEnumerable"/>.
        /// </returns>
        private IEnumerable<ECell> GetRowCells(EReaderWsheet sheet, int row, double y)
        {
            List<ECell> cells = new List<ECell>();

            // X restarts at zero for every row, so column positions depend only on the visible
            // columns.
            XYZ currentLocation = XYZ.Zero;
            for (int i = sheet.Dimension.Start.Column; i <= sheet.Dimension.End.Column; i++)
            {
                var col = sheet.Column(i);
                // Hidden or zero-width columns are skipped and do not shift later cells.
                if (!col.Hidden && !DoubleUtilities.IsDoublesEqual(col.Width, 0))
                {
                    EReaderRange range = sheet.Cells[row, i];
                    // The padding comes from the column's font, not the cell's, and is added to
                    // each column width.
                    var fontSidePadding = _fontSidePaddingInFtProvider.Provide(col.FontStyle());
                    var cell = new ECell();
                    cell.LTP = new XYZ(currentLocation.X, y, 0);
                    // Only the non-first cells of a merge range are flagged, so the first cell
                    // alone stands for the whole merged area.
                    cell.IsMerged = range.IsMerged() && !range.IsFirstInMergeRange();
                    cell.Column = col;
                    cell.CellFontSidePadding = fontSidePadding;
                    cell.ColumnWidthInFt = _lenghtConverter.Provide(col.Width) + fontSidePadding;
                    cell.Cell = range;

                    cells.Add(cell);
                    // Must match ColumnWidthInFt above; otherwise cell positions drift from the
                    // widths. Example: widths 1.0 and 2.0 ft with 0.1 padding put the second cell
                    // at X 1.1.
                    currentLocation += _leftDir * (_lenghtConverter.Provide(col.Width) + fontSidePadding);
                }
            }

            return cells;
        }
    }
}
