// Stand-in for the Revit API (RevitAPI.dll): the creation methods a document offers through Document.Create.
using System.Linq;
using Autodesk.Revit.DB;

namespace Autodesk.Revit.Creation
{
    /// <summary>Makes elements in a document.</summary>
    public class Document
    {
        private readonly Autodesk.Revit.DB.Document _document;

        internal Document(Autodesk.Revit.DB.Document document)
        {
            _document = document;
        }

        /// <summary>Draws a bound curve in a view, with the "Thin Lines" style.</summary>
        public DetailCurve NewDetailCurve(View view, Curve geometryCurve)
        {
            var curve = new DetailCurve(geometryCurve) { OwnerViewId = view.Id };
            _document.Add(curve);
            var thinLines = _document.Settings.Categories[BuiltInCategory.OST_Lines]?.SubCategories.Cast<Category>().FirstOrDefault(c => c.Name == "Thin Lines");
            if (thinLines != null)
            {
                curve.LineStyle = thinLines.GetGraphicsStyle(GraphicsStyleType.Projection);
            }

            return curve;
        }
    }
}
