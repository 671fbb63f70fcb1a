/*
 * Groups a cell's border segments into six lists, one for each side: bottom, top, left and right,
 * plus the upward and downward diagonals. AllLines flattens the six lists into one when it is
 * read.
 */
using ObveVex.Revit.ExcelReader.Style;
using System.Collections.Generic;

namespace ObveVex.Revit.Excel2R.Models.SheetAnalyzer
{
    public class CellBorder
    {
        /// <summary>
        /// Builds a new list on each read, in the order bottom, top, left, right, diagonal up,
        /// diagonal down. Adding to the result leaves the side lists unchanged.
        /// </summary>
        public List<BorderLine> AllLines
        {
            get
            {
                List<BorderLine> borderLines = new List<BorderLine>();
                if (BstyleB != null) borderLines.AddRange(BstyleB);
                if (BstyleT != null) borderLines.AddRange(BstyleT);
                if (BstyleL != null) borderLines.AddRange(BstyleL);
                if (BstyleR != null) borderLines.AddRange(BstyleR);
                if (BstyleDU != null) borderLines.AddRange(BstyleDU);
                if (BstyleDD != null) borderLines.AddRange(BstyleDD);
                return borderLines;
            }
        }

        /// <summary>
        /// Each side list starts empty, so AllLines skips a side only after a caller assigns null
        /// to it.
        /// </summary>
        public List<BorderLine> BstyleB { get; set; } = new List<BorderLine>();
        public List<BorderLine> BstyleT { get; set; } = new List<BorderLine>();
        public List<BorderLine> BstyleL { get; set; } = new List<BorderLine>();
        public List<BorderLine> BstyleR { get; set; } = new List<BorderLine>();
        public List<BorderLine> BstyleDU { get; set; } = new List<BorderLine>();
        public List<BorderLine> BstyleDD { get; set; } = new List<BorderLine>();

    }
}
