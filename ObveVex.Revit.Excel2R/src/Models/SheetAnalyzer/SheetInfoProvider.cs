namespace ObveVex.Revit.Excel2R.Models.SheetAnalyzer
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using ObveVex.Common.ValueProviders.Interfaces;
    using ObveVex.CollectionExtensions;
    using ObveVex.Revit.Excel2R.Models.SheetAnalyzer;
    using ObveVex.Revit.ExcelReader;
    using ObveVex.Revit.ExcelReader.Models;
    using ObveVex.Revit.ExcelReader.Servises.ExcelDataReader;
    using ObveVex.Revit.ExcelReader.Style;
    using ObveVex.Utilities;

    /// <summary>
    /// The sheet information provider.
    /// </summary>
    public class SheetInfoProvider : IValueProvider<EReaderWsheet, ESheetInfo>
    {
        /// <summary>
        /// The _rows info provider.
        /// </summary>
        private IValueProvider<EReaderWsheet, IEnumerable<ERow>> _rowsInfoProvider;

        /// <summary>
        /// Initializes a new instance of the <see cref="SheetInfoProvider"/> class.
        /// </summary>
        /// <param name="rowsInfoProvider">
        /// The rows info provider.
        /// </param>
        public SheetInfoProvider(IValueProvider<EReaderWsheet, IEnumerable<ERow>> rowsInfoProvider)
        {
            _rowsInfoProvider = rowsInfoProvider;
        }

        /// <summary>
        /// The provide.
        /// </summary>
        /// <param name="sheet">
        /// The sheet.
        /// </param>
        /// <returns>
        /// The <see cref="ESheetInfo"/>.
        /// </returns>
        public ESheetInfo Provide(EReaderWsheet sheet)
        {
            // Stays null when the sheet is null; a failure below goes to the caller.
            ESheetInfo sheetInfo = null;
            try
            {
                if (sheet != null)
                {
                    // Dimensions, zoom and the file's last write time are read before the rows are
                    // built, so a failure in any of them ends the call without measuring rows.
                    sheetInfo = new ESheetInfo();
                    sheetInfo.Sheet = sheet;
                    sheetInfo.ColumnCount = sheet.GetColumnCountFromExcelSheet();
                    sheetInfo.RowCount = sheet.GetRowCountFromExcelSheet();
                    sheetInfo.Zoom = sheet.GetZoomFromExcelSheet();
                    sheetInfo.LastModificationDate = sheet.Uri.GetLastWriteTime();

                    sheetInfo.Data = _rowsInfoProvider.Provide(sheet);

                    // Fonts and line styles stay unset for a sheet with no visible rows, so
                    // consumers must allow null lists here.
                    if (sheetInfo.Data.Any())
                    {
                        sheetInfo.SheetFonts = CollectDistinctFonts(sheetInfo.Data);
                        sheetInfo.LineStyles = CollectDistinctLineStyles(sheetInfo.Data);
                    }

                    return sheetInfo;
                }
            }
            catch
            {
                throw;
            }

            return null;
        }

        /// <summary>
        /// The collect distinct fonts.
        /// </summary>
        /// <param name="data">
        /// The data.
        /// </param>
        /// <returns>
        /// The <see cref="List"/>.
        /// </returns>
        private List<FontStyleExcel> CollectDistinctFonts(IEnumerable<ERow> data)
        {
            var sheetFonts = new List<FontStyleExcel>();
            foreach (var row in data)
            {
                foreach (var cell in row.Cells)
                {
                    // A cell is skipped only when both its value and its displayed text are blank,
                    // so a cell with text alone still adds its font.
                    if (!(string.IsNullOrWhiteSpace(cell.Cell.Value?.ToString()) && string.IsNullOrWhiteSpace(cell.Cell.Text)))
                    {
                        // Deduplicates by font caption, so two fonts with the same caption but
                        // different other settings collapse to the first one met.
                        if (cell.Cell.FontStyle() != null && sheetFonts.All(x => x.FontCaption != cell.Cell.FontStyle()?.FontCaption))
                        {
                            sheetFonts.Add(cell.Cell.FontStyle());
                        }
                    }
                }
            }

            // The distinct pass repeats the caption check above and keeps the result in first-seen
            // order.
            return sheetFonts.DistinctByExt(p => p.FontCaption).ToList();
        }

        /// <summary>
        /// The collect distinct line styles.
        /// </summary>
        /// <param name="data">
        /// The data.
        /// </param>
        /// <returns>
        /// The <see cref="List"/>.
        /// </returns>
        private List<ExcelBorderStyle> CollectDistinctLineStyles(IEnumerable<ERow> data)
        {
            var borderStyles = new List<ExcelBorderStyle>();
            foreach (var row in data)
            {
                foreach (var cell in row.Cells)
                {
                    // Each of the six sides, including both diagonals, is added on its own, so one
                    // cell can add up to six entries before Distinct.
                    if (cell.Cell.HasBorder())
                    {
                        if (cell.Cell.BstyleB() != ExcelBorderStyle.None)
                        {
                            borderStyles.Add(cell.Cell.BstyleB());
                        }

                        if (cell.Cell.BstyleT() != ExcelBorderStyle.None)
                        {
                            borderStyles.Add(cell.Cell.BstyleT());
                        }

                        if (cell.Cell.BstyleL() != ExcelBorderStyle.None)
                        {
                            borderStyles.Add(cell.Cell.BstyleL());
                        }

                        if (cell.Cell.BstyleR() != ExcelBorderStyle.None)
                        {
                            borderStyles.Add(cell.Cell.BstyleR());
                        }

                        if (cell.Cell.BstyleDU() != ExcelBorderStyle.None)
                        {
                            borderStyles.Add(cell.Cell.BstyleDU());
                        }

                        if (cell.Cell.BstyleDD() != ExcelBorderStyle.None)
                        {
                            borderStyles.Add(cell.Cell.BstyleDD());
                        }
                    }
                }
            }

            // Distinct relies on the enum's value equality, so each border style appears once
            // whatever its count.
            return borderStyles.Distinct().ToList();
        }
    }
}
