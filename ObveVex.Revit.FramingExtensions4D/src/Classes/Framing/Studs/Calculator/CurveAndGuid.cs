/*
 * Pairs a Revit curve with a string identifier in public fields.
 */
#region Namespaces
using Autodesk.Revit.DB;
#endregion

namespace ObveVex.Revit.FramingExtensions4D.Classes.Framing.Studs.Calculator {
    public class CurveAndGuid {
        public Curve Curve;
        public string Guid;
    }
    
}
