/*
 * One laid-out sheet row: the Excel row, its start point, its height in feet and its cells.
 */
using ObveVex.Revit.ExcelReader;
using Autodesk.Revit.DB;
using System.Collections.Generic;

namespace ObveVex.Revit.Excel2R.Models.SheetAnalyzer
{
    public class ERow
    {
        public XYZ SP { get; set; }
        public EReaderRow Row { get; set; } 
        public double RowHeightIfFt { get; set; }
        public IEnumerable<ECell> Cells { get; set; }
    }
}
