using OfficeOpenXml;

namespace ObveVex.Revit.ExcelReader
{
    /// <summary>
    /// A workbook file read into memory, over EPPlus's ExcelPackage.
    /// </summary>
    public class EReaderPack
    {
        internal EReaderPack(ExcelPackage package, string filePath)
        {
            Package = package;
            FilePath = filePath;
        }

        internal ExcelPackage Package { get; }

        internal string FilePath { get; }
    }
}
