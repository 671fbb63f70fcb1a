/*
 * Converts a length x to Revit length by multiplying it by ECellWidthCoef and then by
 * lengthKoefForOriginW, a purely linear scaling.
 */
namespace ObveVex.Revit.Excel2R.Providers.Conversions
{
    using ObveVex.Common.ValueProviders.Interfaces;
    using ObveVex.Revit.ExcelReader.Servises;

    public class LenghtToRevitConverterv1 : IValueProvider<double, double>
    {
        public double Provide(double x)
        {
            return ExcelSizeConverter.CoefficientsConstants.ECellWidthCoef * x * ExcelSizeConverter.CoefficientsConstants.lengthKoefForOriginW;
        }
    }
}
