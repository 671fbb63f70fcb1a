/*
 * Represents one sheet cell during layout. It keeps the Excel cell, its column and parent row,
 * four corner points, and sizes in feet that callers fill in. Width and Height recompute raw Excel
 * sizes from the merge range on every read. FillRegion builds its outline from the corner points
 * on first read, so the corners must be set before then.
 */
using ObveVex.Revit.ExcelReader;
using ObveVex.Revit.ExcelReader.Style;
using ObveVex.Utilities;
using Autodesk.Revit.DB;

namespace ObveVex.Revit.Excel2R.Models.SheetAnalyzer
{
    public class ECell
    {
        CellBorder _border;
        CellFillRegion _fillRegion;
        string _text;
        /// <summary>
        /// Starts at one, so a cell counts as a single text line until a caller sets another count.
        /// </summary>
        int _textLinesCount = 1;

        public XYZ LTP { get; set; } // верхняя левая точка ячейки
        public XYZ LBP { get; set; } // нижняя левая точка ячейки
        public XYZ RTP { get; set; } // верхняя правая точка ячейки
        public XYZ RBP { get; set; } // нижняя правая точка ячейки
        public ERow ParentRow { get; set; }
        public EReaderCol Column { get; set; }
        public double ColumnWidthInFt { get; set; }
        public double CellFontSidePadding { get; set; }

        public EReaderRange Cell { get; set; }

        public bool IsMerged { get; set; }

        /// <summary>
        /// Gives null when the Excel cell holds no value; Cell must be set before this is read.
        /// </summary>
        public string Value { get => Cell.Value?.ToString(); }

        public int TextLinesCount
        {
            get
            {
                return _textLinesCount;
            }
            set
            {
                _textLinesCount = value;
            }
        }
        public string Text
        {
            get
            {
                // An override that is null or only whitespace is ignored, and the cell's displayed
                // Excel text is returned; assigning "" therefore resets Text.
                if (string.IsNullOrWhiteSpace(_text))
                {
                    return Cell.Text;
                }
                return _text;
            }
            set
            {
                _text = value;
            }
        }
        public double Width
        {
            get
            {
                // Sums for any merged cell and adds no font padding, and the units stay raw Excel
                // widths. MergedRange matches only range addresses that begin with this cell's own
                // address, so a merged cell that is not the top-left gets an empty list and a
                // Width of 0.
                if (Cell.IsMerged())
                {
                    double width = 0d;
                    foreach (var item in Cell.MergedRangeInfo())
                    {
                        foreach (var cell in item.Cells)
                        {
                            if (!cell.Column.Hidden && !DoubleUtilities.IsDoublesEqual(cell.Column.Width, 0))
                            {
                                width += cell.Column.Width;
                            }
                        }
                        // Only the first row is needed, because the columns repeat on every row of
                        // the merge.
                        break;
                    }
                    return width;
                }
                return Column.Width;
            }
        }
        public double Height
        {
            get
            {
                if (Cell.IsMerged())
                {
                    double height = 0d;
                    foreach (var item in Cell.MergedRangeInfo())
                    {
                        // Hidden or zero-height rows are skipped; as with Width, a merged cell
                        // that is not the top-left gets 0.
                        if (!item.Row.Hidden && !DoubleUtilities.IsDoublesEqual(item.Row.Height, 0))
                        {
                            height += item.Row.Height;
                        }
                    }
                    return height;
                }
                // ParentRow must be set for cells outside a merge.
                return ParentRow.Row.Height;
            }
        }
        public double EntireCellWidthInFt { get; set; } // полная ширина ячейки на случай, когда её обьединили
        public double EntireCellHeightIfFt { get; set; } // полная высота ячейки на случай, когда её обьединили

        public ExcelVerticalAlignment VAllign { get => Cell.VAllign(); }
        public ExcelHorizontalAlignment HAllign { get => Cell.HAllign(); } 

        public CellFillRegion FillRegion { 
            get
            {
                // The result is cached once it is non-null. A null result (no fill colour) is
                // recomputed on every read, and corners changed after a cached read are not picked
                // up.
                if(_fillRegion == null)
                {
                    _fillRegion = CalculateFillRegion();
                }
                return _fillRegion;
            } 
            set
            {
                _fillRegion = value; 
            }
        }

        /// <summary>
        /// Gives null without a fill colour; otherwise each edge ends at the corner where the next
        /// begins (LBP, LTP, RTP, RBP, then back to LBP).
        /// </summary>
        CellFillRegion CalculateFillRegion()
        {
            CellFillRegion fillRegion = null;
            if (Cell.HasFillColor())
            {
                fillRegion = new CellFillRegion();
                fillRegion.Color = Cell.FillColor();
                fillRegion.Left = new BorderLine() { SP = this.LBP, EP = this.LTP };
                fillRegion.Top = new BorderLine() { SP = this.LTP, EP = this.RTP };
                fillRegion.Right = new BorderLine() { SP = this.RTP, EP = this.RBP };
                fillRegion.Bottom = new BorderLine() { SP = this.RBP, EP = this.LBP };
            }
            return fillRegion;
        }
    }
}
