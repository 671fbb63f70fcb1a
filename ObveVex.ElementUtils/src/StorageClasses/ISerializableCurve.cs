/*
 * Implementers need only return a Revit Curve from GetCurve.
 */
using Autodesk.Revit.DB;

namespace ObveVex.ElementUtils.StorageClasses
{
    public interface ISerializableCurve
    {
        Curve GetCurve();
    }
}
