/*
 * Gives a cell's width in feet as its converted Excel column width plus a side padding taken from
 * that column's font. When the cell starts a merged range, it sums this over the visible columns
 * of the merge. Both the converter and the padding provider are injected.
 */
using ObveVex.Common.ValueProviders.Interfaces;
using ObveVex.ElementExtentions;
using ObveVex.Revit.ExcelReader;
using ObveVex.Revit.ExcelReader.Models;
using ObveVex.Revit.ExcelReader.Style;
using ObveVex.Utilities;

namespace ObveVex.Revit.Excel2R.Models.SheetAnalyzer
{
    public class CellWidthInFtProvider : IValueProvider<EReaderRange, double>
    {
        IValueProvider<double, double> _lenghtConverter;
        IValueProvider<FontStyleExcel, double> _fontSidePaddingInFtProvider;
        DocumentContainer _docH;

        public CellWidthInFtProvider(DocumentContainer docH, IValueProvider<double, double> lenghtConverter, IValueProvider<FontStyleExcel, double> fontSidePaddingInFtProvider)
        {
            _docH = docH;
            _lenghtConverter = lenghtConverter;
            _fontSidePaddingInFtProvider = fontSidePaddingInFtProvider;
        }

        public double Provide(EReaderRange cell)
        {
            if (cell.IsMerged() && cell.IsFirstInMergeRange())
            {
                double lenghtInFeet = 0;
                foreach (var rowInfo in cell.MergedRangeInfo())
                {
                    foreach (var cellInfo in rowInfo.Cells)
                    {
                        // Each visible column of non-zero width adds its converted width and its
                        // own font padding, so a merge of three columns carries three paddings.
                        if (!cellInfo.Column.Hidden && !DoubleUtilities.IsDoublesEqual(cellInfo.Column.Width, 0))
                        {
                            lenghtInFeet += _lenghtConverter.Provide(cellInfo.Column.Width) + _fontSidePaddingInFtProvider.Provide(cellInfo.Column.FontStyle());
                        }
                    }
                    // Stops after the merge's first row, because every row spans the same columns.
                    break;
                }
                return lenghtInFeet;
            }
            // Unmerged cells, and merged cells that are not the top-left, use their own column. If
            // the column font cannot be read, FontStyle falls back to Arial 10 for the padding.
            return _lenghtConverter.Provide(cell.Worksheet.Column(cell.Start.Column).Width)
                + _fontSidePaddingInFtProvider.Provide(cell.Worksheet.Column(cell.Start.Column).FontStyle());
        }


    }
}
