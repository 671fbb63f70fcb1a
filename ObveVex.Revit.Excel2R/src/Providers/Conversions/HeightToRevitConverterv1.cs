/*
 * Converts a height y to Revit length by multiplying it by ECellHeightCoef and then by
 * lengthKoefForOriginH, a purely linear scaling.
 */
namespace ObveVex.Revit.Excel2R.Providers.Conversions
{
    using ObveVex.Common.ValueProviders.Interfaces;
    using ObveVex.Revit.ExcelReader.Servises;

    public class HeightToRevitConverterv1 : IValueProvider<double, double>
    {
        public double Provide(double y)
        {
            return ExcelSizeConverter.CoefficientsConstants.ECellHeightCoef * y * ExcelSizeConverter.CoefficientsConstants.lengthKoefForOriginH;
        }
    }
}
