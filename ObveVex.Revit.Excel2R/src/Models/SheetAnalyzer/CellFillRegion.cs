/*
 * Describes a cell's filled background as a colour string plus the four edges of its outline.
 */
using ObveVex.Revit.ExcelReader.Style;
using System.Collections.Generic;

namespace ObveVex.Revit.Excel2R.Models.SheetAnalyzer
{
    public class CellFillRegion
    {
        public string Color { get; set; }

        public BorderLine Left { get; set; }
        public BorderLine Top { get; set; }
        public BorderLine Right { get; set; }
        public BorderLine Bottom { get; set; }
        /// <summary>
        /// Returns the non-null edges in left, top, right, bottom order. ECell builds these edges
        /// head to tail, so this order yields a closed loop.
        /// </summary>
        public List<BorderLine> AllLines
        {
            get
            {
                List<BorderLine> lines = new List<BorderLine>();
                if (Left != null) lines.Add(Left);
                if (Top != null) lines.Add(Top);
                if (Right != null) lines.Add(Right);
                if (Bottom != null) lines.Add(Bottom);
                return lines;
            }
        }
    }
}
