/*
 * Configures the base rebar mass calculator for a document, passing true to its constructor, and
 * supplies the active view as its 3D view.
 */
using Autodesk.Revit.DB;

namespace ObveVex.Revit.Extentions.GravityPoint.Rebar
{
    public class DefaultSpecCasesSolidCalculator : NoSolidRebarMassBase
    {
        public DefaultSpecCasesSolidCalculator(Document doc)
            : base(doc, true)
        {

        }
        protected override View3D GetView()
        {
            var uidoc = new Autodesk.Revit.UI.UIDocument(_doc);

            // The as cast returns null when the active view is not a 3D view.
            return uidoc.ActiveView as View3D;
        }
    }
}
