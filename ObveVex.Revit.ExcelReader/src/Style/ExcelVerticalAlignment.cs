using EP = OfficeOpenXml.Style;

namespace ObveVex.Revit.ExcelReader.Style
{
    /// <summary>
    /// Vertical text alignment, with EPPlus's values. The long aliases (ExcelVerticalAlignmentX)
    /// have the same values; ExcelVerticalAlignmentGeneral is never read from a file, as a cell
    /// without a vertical alignment is bottom aligned.
    /// </summary>
    public enum ExcelVerticalAlignment
    {
        Top = (int)EP.ExcelVerticalAlignment.Top,
        Center = (int)EP.ExcelVerticalAlignment.Center,
        Bottom = (int)EP.ExcelVerticalAlignment.Bottom,
        Distributed = (int)EP.ExcelVerticalAlignment.Distributed,
        Justify = (int)EP.ExcelVerticalAlignment.Justify,
        ExcelVerticalAlignmentTop = Top,
        ExcelVerticalAlignmentCenter = Center,
        ExcelVerticalAlignmentBottom = Bottom,
        ExcelVerticalAlignmentJustify = Justify,
        ExcelVerticalAlignmentGeneral = -1
    }
}
