/*
 * Collects a table's border segments grouped by direction, vertical, horizontal and the two
 * diagonals, and flattens them into one list when AllLines is read.
 */
using ObveVex.Revit.Excel2R.Models.SheetAnalyzer;
using Autodesk.Revit.DB.Plumbing;
using System.Collections.Generic;

namespace ObveVex.Revit.Excel2R.Models.TableBuilders.LinesBuilder
{
    public class LinesCollection
    {
        /// <summary>
        /// Builds a new list on each read, in the order vertical, horizontal, diagonal up, diagonal
        /// down. Groups set to null are skipped, and changes to the result do not reach the groups.
        /// </summary>
        public List<BorderLine> AllLines
        {
            get
            {
                List<BorderLine> borderLines = new List<BorderLine>();
                if (VerticalLines != null) borderLines.AddRange(VerticalLines);
                if (HorizontaLines != null) borderLines.AddRange(HorizontaLines);
                if (DiagonalUpLines != null) borderLines.AddRange(DiagonalUpLines);
                if (DiagonalDownLines != null) borderLines.AddRange(DiagonalDownLines);
                return borderLines;
            }
        }

        public List<BorderLine> VerticalLines { get; set; } = new List<BorderLine>();
        public List<BorderLine> HorizontaLines { get; set; } = new List<BorderLine>();
        public List<BorderLine> DiagonalUpLines { get; set; } = new List<BorderLine>();
        public List<BorderLine> DiagonalDownLines { get; set; } = new List<BorderLine>();
    }
}
