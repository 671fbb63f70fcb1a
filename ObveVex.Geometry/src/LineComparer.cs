using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace ObveVex.Geometry
{
    public class LineComparer : IEqualityComparer<Line>
    {
        public bool Equals(Line x, Line y)
        {
            return LineUtils.AreLinesEqual(x, y);
        }

        public int GetHashCode(Line obj)
        {
            try
            {
                // Hashes the joined text of endpoint 0 and endpoint 1, so lines with the same
                // endpoints in the same order get the same hash.
                return (CurveUtils.GetEndPoint(obj, 0).ToString() +
                    CurveUtils.GetEndPoint(obj, 1).ToString()).GetHashCode();
            }
            catch { }

            // If reading either endpoint throws, the object's own hash code is used instead.
            return obj.GetHashCode();
        }
    }
}
