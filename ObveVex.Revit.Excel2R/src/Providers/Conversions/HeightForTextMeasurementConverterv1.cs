/*
 * Converts a height y for text measurement by multiplying it by ECellHeightCoef, so zero stays
 * zero and the mapping is linear.
 */
namespace ObveVex.Revit.Excel2R.Providers.Conversions
{
    using ObveVex.Common.ValueProviders.Interfaces;
    using ObveVex.Revit.ExcelReader.Servises;

    public class HeightForTextMeasurementConverterv1 : IValueProvider<double, double>
    {
        public double Provide(double y)
        {
            return ExcelSizeConverter.CoefficientsConstants.ECellHeightCoef * y;
        }
    }
}
