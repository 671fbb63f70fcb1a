using EP = OfficeOpenXml.Style;

namespace ObveVex.Revit.ExcelReader.Style
{
    /// <summary>
    /// Border line styles, with EPPlus's values.
    /// </summary>
    public enum ExcelBorderStyle
    {
        None = (int)EP.ExcelBorderStyle.None,
        Hair = (int)EP.ExcelBorderStyle.Hair,
        Dotted = (int)EP.ExcelBorderStyle.Dotted,
        DashDot = (int)EP.ExcelBorderStyle.DashDot,
        Thin = (int)EP.ExcelBorderStyle.Thin,
        DashDotDot = (int)EP.ExcelBorderStyle.DashDotDot,
        Dashed = (int)EP.ExcelBorderStyle.Dashed,
        MediumDashDotDot = (int)EP.ExcelBorderStyle.MediumDashDotDot,
        MediumDashed = (int)EP.ExcelBorderStyle.MediumDashed,
        MediumDashDot = (int)EP.ExcelBorderStyle.MediumDashDot,
        Thick = (int)EP.ExcelBorderStyle.Thick,
        Medium = (int)EP.ExcelBorderStyle.Medium,
        Double = (int)EP.ExcelBorderStyle.Double
    }
}
