/*
 * Converts a length x for text measurement by multiplying it by ECellWidthPreviewCoef, so the
 * mapping is linear and zero stays zero.
 */
namespace ObveVex.Revit.Excel2R.Providers.Conversions
{
    using ObveVex.Common.ValueProviders.Interfaces;
    using ObveVex.Revit.ExcelReader.Servises;

    public class LenghtForTextMeasurementConverterv1 : IValueProvider<double, double>
    {
        public double Provide(double x)
        {
            return ExcelSizeConverter.CoefficientsConstants.ECellWidthPreviewCoef * x;
        }
    }
}
