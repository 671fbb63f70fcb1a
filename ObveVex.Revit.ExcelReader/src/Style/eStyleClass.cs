namespace ObveVex.Revit.ExcelReader.Style
{
    /// <summary>
    /// The side of a cell border, or one of its two diagonals.
    /// </summary>
    public enum eStyleClass
    {
        Top,
        Bottom,
        Left,
        Right,
        DiagonalUp,
        DiagonalDown
    }
}
