using EP = OfficeOpenXml.Style;

namespace ObveVex.Revit.ExcelReader.Style
{
    /// <summary>
    /// Horizontal text alignment, with EPPlus's values. Each member also has a long alias
    /// (ExcelHorizontalAlignmentX) of the same value.
    /// </summary>
    public enum ExcelHorizontalAlignment
    {
        General = (int)EP.ExcelHorizontalAlignment.General,
        Left = (int)EP.ExcelHorizontalAlignment.Left,
        Center = (int)EP.ExcelHorizontalAlignment.Center,
        CenterContinuous = (int)EP.ExcelHorizontalAlignment.CenterContinuous,
        Right = (int)EP.ExcelHorizontalAlignment.Right,
        Fill = (int)EP.ExcelHorizontalAlignment.Fill,
        Distributed = (int)EP.ExcelHorizontalAlignment.Distributed,
        Justify = (int)EP.ExcelHorizontalAlignment.Justify,
        ExcelHorizontalAlignmentGeneral = General,
        ExcelHorizontalAlignmentLeft = Left,
        ExcelHorizontalAlignmentCenter = Center,
        ExcelHorizontalAlignmentCenterContinuous = CenterContinuous,
        ExcelHorizontalAlignmentRight = Right,
        ExcelHorizontalAlignmentFill = Fill,
        ExcelHorizontalAlignmentDistributed = Distributed,
        ExcelHorizontalAlignmentJustify = Justify
    }
}
