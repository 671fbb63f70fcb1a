/*
 * Holds one border segment as an Excel border style plus start and end points, and lets two
 * segments be matched whichever way each one runs.
 */
using ObveVex.Geometry;
using ObveVex.Revit.ExcelReader.Style;
using Autodesk.Revit.DB;

namespace ObveVex.Revit.Excel2R.Models.SheetAnalyzer
{
    public class BorderLine
    {
        public ExcelBorderStyle Style { get; set; }
        public XYZ SP { get; set; }
        public XYZ EP { get; set; }

        /// <summary>
        /// Two segments match when each endpoint lies within 0.0001 of one of the other's
        /// endpoints, so a reversed copy matches. Style is not compared, and a null other gives
        /// false.
        /// </summary>
        public bool AreEqual(BorderLine other)
        {
            if (other == null) return false;
            if (PointUtils.IsTwoPointsEqualByDoubleComparison(this.SP, other.SP, 0.0001) ||
                PointUtils.IsTwoPointsEqualByDoubleComparison(this.SP, other.EP, 0.0001))
            {
                if (PointUtils.IsTwoPointsEqualByDoubleComparison(this.EP, other.EP, 0.0001) ||
                    PointUtils.IsTwoPointsEqualByDoubleComparison(this.EP, other.SP, 0.0001))
                {
                    return true;
                }
            }
            return false;
        }
    }
}
