/*
 * Carries one analysed worksheet for drawing: the sheet, its fonts and border styles, its row and
 * column counts, zoom and modification date. Data holds the laid-out rows, which
 * FillRegionsProvider walks cell by cell.
 */
using ObveVex.Revit.ExcelReader;
using ObveVex.Revit.ExcelReader.Models;
using ObveVex.Revit.ExcelReader.Style;
using System;
using System.Collections.Generic;

namespace ObveVex.Revit.Excel2R.Models.SheetAnalyzer
{
    public class ESheetInfo
    {
        public List<FontStyleExcel> SheetFonts { get; set; } = new List<FontStyleExcel>();
        public EReaderWsheet Sheet { get; set; }
        public DateTime LastModificationDate { get; set; }
        public List<ExcelBorderStyle> LineStyles { get; set; } = new List<ExcelBorderStyle>();
        public int RowCount { get; set; }
        public int ColumnCount { get; set; }
        public int Zoom { get; set; }
        public IEnumerable<ERow> Data { get; set; }
    }
}
