using ObveVex.Revit.ExcelReader;
using ObveVex.Revit.ExcelReader.Models;
using ObveVex.Revit.ExcelReader.Style;
using ObveVex.Revit.ExcelReader.Style.XmlAccess;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ObveVex.Revit.Excel2R.Models.SheetAnalyzer
{
    public static class EReaderRangeCellExtensionMethods
    {
        public static FontStyleExcel FontStyle(this EReaderRange eCell)
        {
            // A missing font color counts as black.
            string color = eCell.Style.Font.Color.Rgb;

            if (string.IsNullOrWhiteSpace(color)) color = ExcekReaderConstants.Color_Black;

            return new FontStyleExcel(eCell.Style.Font.Name, Convert.ToDouble(eCell.Style.Font.Size),
                eCell.Style.Font.Size, eCell.Style.Font.Bold, eCell.Style.Font.Italic, eCell.Style.Font.UnderLine, color);
        }

        public static FontStyleExcel FontStyle(this EReaderCol column)
        {
            // If the column style cannot be read, Arial 10 pt in black is used.
            try
            {
                string color = column.Style.Font.Color.Rgb;

                if (string.IsNullOrWhiteSpace(color)) color = ExcekReaderConstants.Color_Black;

                return new FontStyleExcel(column.Style.Font.Name, Convert.ToDouble(column.Style.Font.Size),
                column.Style.Font.Size, column.Style.Font.Bold, column.Style.Font.Italic, column.Style.Font.UnderLine, color);
            }
            catch { }
            return new FontStyleExcel("Arial", 10d, 10f, false, false, false, "000000");
        }
        public static FontStyleExcel FontStyle(this EReaderWbook workBook)
        {
            // работаем только с первым элеиентом массива  Scheme = SomeScheme.Minor, который предположительно является общими шрифтом

            EReaderFontXml fontScheme = workBook.Styles.Fonts.FirstOrDefault(x => !string.IsNullOrWhiteSpace(x.Scheme));

            if (fontScheme != null)
            {
                string color = fontScheme.Color.Rgb;

                if (string.IsNullOrWhiteSpace(color)) color = ExcekReaderConstants.Color_Black;

                return new FontStyleExcel(fontScheme.Name, Convert.ToDouble(fontScheme.Size),
               fontScheme.Size, fontScheme.Bold, fontScheme.Italic, fontScheme.UnderLine, color);
            }
            return new FontStyleExcel("Arial", 10d, 10f, false, false, false, "000000");
        }

        public static string FillColor(this EReaderRange eCell)
        {
            return eCell.GetAppliedFillColorString();
        }
        public static string NumFormat(this EReaderRange eCell)
        {
            return eCell.Style.Numberformat.Format;
        }

        public static int TextOrientation(this EReaderRange eCell)
        {
            return eCell.Style.TextRotation;
        }

        /// <summary>
        /// Return true if TextOrientation is 90, 180 or 255
        /// </summary>
        /// <param name="eCell"></param>
        /// <returns></returns>
        public static bool IsVerticalText(this EReaderRange eCell)
        {
            var textOrientation = eCell.TextOrientation();
            // 90 and 180 are rotations, and in Excel 255 marks text stacked vertically.
            return textOrientation == 255 || textOrientation == 180 || textOrientation == 90;
        }

        public static bool Wrap(this EReaderRange eCell)
        {
            return eCell.Style.WrapText;
        }

        /// <summary>
        /// Возвращает вертикальное выравнивание текста.
        /// </summary>
        /// <param name="eCell"></param>
        /// <returns></returns>
        public static ExcelVerticalAlignment VAllign(this EReaderRange eCell)
        {
            return eCell.Style.VerticalAlignment;
        }

        /// <summary>
        /// Возвращает горизонтальное выравнивание текста.
        /// </summary>
        /// <param name="eCell"></param>
        /// <returns></returns>
        public static ExcelHorizontalAlignment HAllign(this EReaderRange eCell)
        {
            return eCell.Style.HorizontalAlignment;
        }

        /// <summary>
        /// Returns true if the cell belongs to a merged range.
        /// </summary>
        /// <param name="eCell"></param>
        /// <returns></returns>
        public static bool IsMerged(this EReaderRange eCell)
        {
            return eCell.Merge;
        }

        /// <summary>
        /// Returns true if the cell located at a first row. And first column.
        /// </summary>
        /// <param name="eCell"></param>
        /// <returns></returns>
        public static bool IsFirstInMergeRange(this EReaderRange eCell)
        {
            // The merge entries are range addresses like "B2:D4". A cell is first in its range
            // when an entry starts with its own address followed by a colon. Any other cell in the
            // range, or a single-cell entry with no colon, gives false.
            if (eCell.Merge)
            {
                // Figure out which mergerange this cell belongs to by attempting to locate its sub address.
                int r = eCell.Worksheet.MergedCells.Count;
                for (int i = 0; i < r; i++)
                {
                    var val = eCell.Worksheet.MergedCells.ElementAt(i);
                    if (val.IndexOf(eCell.Address + ":") == 0)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Returns the entire merged range if the cell is member of a merge range.
        /// Otherwise null is retuned.
        /// </summary>
        /// <param name="eCell"></param>
        /// <returns></returns>
        public static EReaderRange MergedRange(this EReaderRange eCell)
        {
            if (eCell.Merge)
            {
                // Figure out which mergerange this cell belongs to by attempting to locate its sub address.
                int r = eCell.Worksheet.MergedCells.Count;
                for (int i = 0; i < r; i++)
                {
                    // The same prefix test is used here, so only the top-left cell finds its
                    // range. Any other merged cell gets null.
                    var val = eCell.Worksheet.MergedCells.ElementAt(i);

                    // Get & return the merged range adress...
                    if (val.IndexOf(eCell.Address + ":") == 0)
                    {
                        return eCell.Worksheet.Cells[val];
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// One ERow for each sheet row the range covers, each holding ECells for the range's
        /// columns. Its list is empty unless the cell is the first of a merged range. The ECells
        /// hold only Cell and Column, with no points or sizes.
        /// </summary>
        public static List<ERow> MergedRangeInfo(this EReaderRange eCell)
        {
            List<ERow> rowDatas = new List<ERow>();

            if (eCell.Merge)
            {
                // Figure out which mergerange this cell belongs to by attempting to locate its sub address.
                var mergedRange = eCell.MergedRange();
                if (mergedRange != null)
                {
                    for (var i = mergedRange.Start.Row; i <= mergedRange.End.Row; i++)
                    {
                        ERow rowData = new ERow()
                        {
                            Row = eCell.Worksheet.Row(i),
                            Cells = CollectColumns(i, mergedRange)
                        };
                        rowDatas.Add(rowData);
                    }
                }
            }
            return rowDatas;
        }

        private static List<ECell> CollectColumns(int row, EReaderRange mergedRange)
        {
            List<ECell> columns = new List<ECell>();
            for (var i = mergedRange.Start.Column; i <= mergedRange.End.Column; i++)
            {
                columns.Add(new ECell()
                {
                    Cell = mergedRange.Worksheet.Cells[row, i],
                    Column = mergedRange.Worksheet.Column(i)
                });
            }
            return columns;
        }

        public static ExcelBorderStyle BstyleB(this EReaderRange eCell) // горизантальные
        {
            return eCell.GetAppliedBorderStyle(eStyleClass.Bottom);
        }

        public static ExcelBorderStyle BstyleT(this EReaderRange eCell) // горизантальные
        {
            return eCell.GetAppliedBorderStyle(eStyleClass.Top);
        }

        public static ExcelBorderStyle BstyleL(this EReaderRange eCell) // вертикальные
        {
            return eCell.GetAppliedBorderStyle(eStyleClass.Left);
        }

        public static ExcelBorderStyle BstyleR(this EReaderRange eCell) // вертикальные
        {
            return eCell.GetAppliedBorderStyle(eStyleClass.Right);
        }

        public static ExcelBorderStyle BstyleDU(this EReaderRange eCell) // диагональные (восходящие)
        {

            // Both diagonals share the one Diagonal style; each shows only when its flag is set.
            return eCell.GetAppliedBorderStyle(eStyleClass.DiagonalUp);
        }

        public static ExcelBorderStyle BstyleDD(this EReaderRange eCell) // диагональные (нисходящие)
        {
            return eCell.GetAppliedBorderStyle(eStyleClass.DiagonalDown);
        }
    }
}
