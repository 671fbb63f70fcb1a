/*
 * Converts Excel font sizes and cell dimensions into lengths for Revit or for text measurement.
 * Each class is a stateless IValueProvider whose Provide applies a single formula or coefficient
 * product, so the classes can be swapped wherever such a converter is injected.
 */
using ObveVex.Common.ValueProviders.Interfaces;
using ObveVex.Revit.ExcelReader.Models;
using ObveVex.Revit.ExcelReader.Servises;
using ObveVex.Utilities;

namespace ObveVex.Revit.Excel2R.Providers.Conversions
{
    public class FontSidePaddingInFtProvider : IValueProvider<FontStyleExcel, double>
    {
        public double Provide(FontStyleExcel font)
        {
            // The result is linear in font size and is divided by 304.8 millimetres per foot. A
            // size of 10 gives 0.816 / 304.8 ≈ 0.00268 feet.
            return (0.0756 * font.FontSize + 0.06) / 304.8;
        }
    }
#region Excel to Revit Converters

    public class HeightToRevitConverter : IValueProvider<double, double>
    {
        public double Provide(double y)
        {
            // Unlike the text-measurement variant below, this also multiplies by
            // lengthKoefForOriginH.
            return y * ExcelSizeConverter.CoefficientsConstants.ECellHeightCoef * ExcelSizeConverter.CoefficientsConstants.lengthKoefForOriginH;
        }
    }
    public class HeightForTextMeasurementConverter : IValueProvider<double, double>
    {
        public double Provide(double y)
        {
            return y * ExcelSizeConverter.CoefficientsConstants.ECellHeightCoef;
        }
    }

    public class LenghtToRevitConverter : IValueProvider<double, double>
    {
        public double Provide(double x)
        {
            // A zero width maps to exactly 0. Without this check the constant term would give
            // 1.4004 / 304.8 ≈ 0.0046 feet for an empty column.
            if (DoubleUtilities.IsDoublesEqual(x, 0))
            {
                return 0;
            }

            // For example, x = 10 gives 21.2984 / 304.8 ≈ 0.0699 feet.
            return (1.9898 * x + 1.4004) / 304.8;
        }
    }
    public class LenghtForTextMeasurementConverter : IValueProvider<double, double>
    {
        public double Provide(double x)
        {
            return x * ExcelSizeConverter.CoefficientsConstants.ECellWidthPreviewCoef;
        }
    }

    #endregion
}
