/*
 * Gives a cell's height in feet by passing Excel row heights through the injected converter. When
 * the cell starts a merged range, it sums the visible rows of that range instead.
 */
using ObveVex.Common.ValueProviders.Interfaces;
using ObveVex.ElementExtentions;
using ObveVex.Revit.ExcelReader;
using ObveVex.Revit.ExcelReader.Style;
using ObveVex.Utilities;

namespace ObveVex.Revit.Excel2R.Models.SheetAnalyzer
{
    public class CellHeightInFtProvider : IValueProvider<EReaderRange, double>
    {
        IValueProvider<double, double> _heightConverter;
        DocumentContainer _docH;

        public CellHeightInFtProvider(DocumentContainer docH, IValueProvider<double, double> heightConverter)
        {
            _docH = docH;
            _heightConverter = heightConverter;
        }

        public double Provide(EReaderRange cell)
        {
            // Only a merge's top-left cell sums rows; the other merged cells fall through to their
            // own row.
            if (cell.IsMerged() && cell.IsFirstInMergeRange())
            {
                double heightInFeet = 0;
                foreach (var rowInfo in cell.MergedRangeInfo())
                {
                    // Rows that are hidden or zero high add nothing: for rows of 15, 0 and 20,
                    // only 15 and 20 are converted and summed.
                    if (!rowInfo.Row.Hidden && !DoubleUtilities.IsDoublesEqual(rowInfo.Row.Height, 0))
                    {
                        heightInFeet += _heightConverter.Provide(rowInfo.Row.Height);
                    }
                }
                return heightInFeet;
            }
            return _heightConverter.Provide(cell.Worksheet.Row(cell.Start.Row).Height);
        }


    }
}
