namespace ObveVex.Revit.ExcelReader.Style
{
    /// <summary>
    /// The side of a cell border.
    /// </summary>
    public enum eStyleClass
    {
        Top,
        Bottom,
        Left,
        Right,
        Diagonal
    }
}
