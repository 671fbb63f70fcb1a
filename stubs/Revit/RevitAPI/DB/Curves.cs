// Stand-in for the Revit API (RevitAPI.dll): elements drawn from a curve (detail lines).
namespace Autodesk.Revit.DB
{
    /// <summary>An element drawn along a curve.</summary>
    public class CurveElement : Element
    {
        private Element _lineStyle;

        internal CurveElement(Curve curve)
        {
            GeometryCurve = curve;
        }

        /// <summary>The curve the element is drawn along.</summary>
        public Curve GeometryCurve { get; }

        /// <summary>The graphics style the curve is drawn with.</summary>
        public Element LineStyle
        {
            get => _lineStyle;
            set => Change(_lineStyle, value, v => _lineStyle = v);
        }
    }

    /// <summary>A curve drawn in one view (a detail line).</summary>
    public class DetailCurve : CurveElement
    {
        internal DetailCurve(Curve curve) : base(curve)
        {
        }
    }
}
