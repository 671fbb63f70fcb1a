/*
 * Stores the start, mid and end points of an analyzed join item, and lets callers list them or
 * test a point against them.
 */
using System.Collections;
using System.Collections.Generic;
using Autodesk.Revit.DB;
using ObveVex.Geometry;
using Autodesk.Revit.DB.Structure;


namespace ObveVex.Revit.FramingExtensions4D.Classes.Framing.CustomJoins
{
    public class CustomJoinItemAnalyzedData : CustomJoinItemAnalyzed
    {
        public XYZ StartPoint { get; set; }
        public XYZ EndPoint { get; set; }

        public XYZ MidPoint { get; set; }

        /// <summary>
        /// Builds a new list on each call, in start, mid, end order; unset points are included as
        /// nulls.
        /// </summary>
        internal IEnumerable<XYZ> GetPoints()
        {
            return new List<XYZ>()
                { StartPoint, MidPoint, EndPoint };
        }

        /// <summary>
        /// Stops at the first of the three points that PointUtils reports as equal.
        /// </summary>
        public bool ContainsPoint(XYZ point)
        {
            return PointUtils.IsTwoPointsEqual(StartPoint, point)
                   || PointUtils.IsTwoPointsEqual(MidPoint, point)
                   || PointUtils.IsTwoPointsEqual(EndPoint, point);
        }
    }
}
