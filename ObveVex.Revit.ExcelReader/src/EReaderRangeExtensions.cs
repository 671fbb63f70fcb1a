using System;
using System.Linq;
using ObveVex.Revit.ExcelReader.Style;
using OfficeOpenXml;
using OfficeOpenXml.Style;
using ExcelBorderStyle = ObveVex.Revit.ExcelReader.Style.ExcelBorderStyle;

namespace ObveVex.Revit.ExcelReader
{
    /// <summary>
    /// Borders and fill of a cell as Excel shows them.
    /// </summary>
    public static class EReaderRangeExtensions
    {
        private static readonly eStyleClass[] _sides = (eStyleClass[])Enum.GetValues(typeof(eStyleClass));

        /// <summary>
        /// True when a border shows on any side of the cell or across it.
        /// </summary>
        public static bool HasBorder(this EReaderRange cell)
        {
            return _sides.Any(side => cell.GetAppliedBorderStyle(side) != ExcelBorderStyle.None);
        }

        /// <summary>
        /// The border that shows on a side: the cell's own, else the facing border of the
        /// neighbour on that side (a right border shows when the right neighbour has a left one).
        /// A diagonal gives the diagonal style when that diagonal's flag is set.
        /// </summary>
        public static ExcelBorderStyle GetAppliedBorderStyle(this EReaderRange cell, eStyleClass side)
        {
            var border = cell.Range.Style.Border;
            switch (side)
            {
                case eStyleClass.Top:
                    return Applied(border.Top, cell, cell.Start.Row - 1, cell.Start.Column, b => b.Bottom);
                case eStyleClass.Bottom:
                    return Applied(border.Bottom, cell, cell.End.Row + 1, cell.Start.Column, b => b.Top);
                case eStyleClass.Left:
                    return Applied(border.Left, cell, cell.Start.Row, cell.Start.Column - 1, b => b.Right);
                case eStyleClass.Right:
                    return Applied(border.Right, cell, cell.Start.Row, cell.End.Column + 1, b => b.Left);
                case eStyleClass.DiagonalUp:
                    return border.DiagonalUp ? Convert(border.Diagonal) : ExcelBorderStyle.None;
                default:
                    return border.DiagonalDown ? Convert(border.Diagonal) : ExcelBorderStyle.None;
            }
        }

        /// <summary>
        /// True when the cell has a solid fill with a colour.
        /// </summary>
        public static bool HasFillColor(this EReaderRange cell)
        {
            return !string.IsNullOrEmpty(cell.GetAppliedFillColorString());
        }

        /// <summary>
        /// The solid fill's colour as eight hex digits ARGB, such as "FFFFFF00"; empty for no solid
        /// fill or a theme colour.
        /// </summary>
        public static string GetAppliedFillColorString(this EReaderRange cell)
        {
            var fill = cell.Range.Style.Fill;
            if (fill.PatternType != ExcelFillStyle.Solid)
            {
                return string.Empty;
            }

            var color = fill.BackgroundColor;
            if (!string.IsNullOrEmpty(color.Rgb))
            {
                return color.Rgb;
            }

            // An indexed colour is looked up in Excel's palette by EPPlus.
            return color.Indexed > 0 ? color.LookupColor().TrimStart('#') : string.Empty;
        }

        private static ExcelBorderStyle Applied(ExcelBorderItem own, EReaderRange cell, int row, int col, Func<Border, ExcelBorderItem> facing)
        {
            if (own.Style != OfficeOpenXml.Style.ExcelBorderStyle.None
                || row < 1 || col < 1 || row > ExcelPackage.MaxRows || col > ExcelPackage.MaxColumns)
            {
                return Convert(own);
            }

            return Convert(facing(cell.Worksheet.Sheet.Cells[row, col].Style.Border));
        }

        private static ExcelBorderStyle Convert(ExcelBorderItem item)
        {
            return (ExcelBorderStyle)(int)item.Style;
        }
    }
}
