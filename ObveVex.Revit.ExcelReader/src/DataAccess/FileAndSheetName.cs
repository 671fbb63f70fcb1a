namespace ObveVex.Revit.ExcelReader.DataAccess
{
    /// <summary>
    /// A workbook file and the name of one of its sheets.
    /// </summary>
    public class FileAndSheetName
    {
        /// <summary>
        /// Path of the workbook file.
        /// </summary>
        public string FilePath { get; set; }

        /// <summary>
        /// Name of the sheet.
        /// </summary>
        public string SheetName { get; set; }
    }
}
