namespace ObveVex.Revit.ExcelReader.Servises.ExcelDataReader
{
    /// <summary>
    /// Size and view facts of a worksheet.
    /// </summary>
    public static class SheetDataReader
    {
        /// <summary>
        /// Number of rows of the used range, 0 for an empty sheet.
        /// </summary>
        public static int GetRowCountFromExcelSheet(this EReaderWsheet sheet)
        {
            return sheet.Sheet.Dimension?.Rows ?? 0;
        }

        /// <summary>
        /// Number of columns of the used range, 0 for an empty sheet.
        /// </summary>
        public static int GetColumnCountFromExcelSheet(this EReaderWsheet sheet)
        {
            return sheet.Sheet.Dimension?.Columns ?? 0;
        }

        /// <summary>
        /// The sheet's zoom in percent; 100 when the file sets none.
        /// </summary>
        public static int GetZoomFromExcelSheet(this EReaderWsheet sheet)
        {
            var zoom = sheet.Sheet.View.ZoomScale;
            return zoom > 0 ? zoom : 100;
        }
    }
}
