/*
 * A mutable Revit-geometry record with public fields and no behaviour of its own, holding a
 * dimension's direction, plane, shift vector and offset distances.
 */
using Autodesk.Revit.DB;

namespace ObveVex.ElementUtils
{
    public struct ShiftDimensionLineItem
    {
        public XYZ _dimVec;
        public Plane _dimPlane;
        public XYZ _elementToDimVec;

        public XYZ _shiftVec;
        public double _distanceToShift;
        public double _realOffset;
        public double _neededOffset;
    }
}
