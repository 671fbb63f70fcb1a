/*
 * Maps an XYE2R coordinate pair to a Revit XYZ point. X and Y are converted independently through
 * the two injected converters, which alone decide the scaling.
 */
namespace ObveVex.Revit.Excel2R.Providers.Conversions
{
    using ObveVex.Common.ValueProviders.Interfaces;
    using ObveVex.Revit.Excel2R.Models.SheetAnalyzer;
    using ObveVex.ElementExtentions;
    using Autodesk.Revit.DB;

    public class XYE2RToXYZProviderv1 : IValueProvider<XYE2R, XYZ>
    {
        DocumentContainer _docH;

        IValueProvider<double, double> _lenghtConverter;
        IValueProvider<double, double> _heightConverter;

        public XYE2RToXYZProviderv1(DocumentContainer docH, IValueProvider<double, double> lenghtConverter, IValueProvider<double, double> heightConverter)
        {
            _docH = docH;

            _lenghtConverter = lenghtConverter;
            _heightConverter = heightConverter;
        }

        public XYZ Provide(XYE2R xy)
        {
            // Z is always 0. X always goes through the length converter and Y through the height
            // converter, so passing the converters in swapped order swaps the axis scales.
            return new XYZ(_lenghtConverter.Provide(xy.X), _heightConverter.Provide(xy.Y), 0);
        }
    }
}
