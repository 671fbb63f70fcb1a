using System.IO;
using ObveVex.Common.ValueProviders.Interfaces;
using OfficeOpenXml;

namespace ObveVex.Revit.ExcelReader.DataAccess.Readers
{
    /// <summary>
    /// Reads a workbook file into memory, also while Excel has it open.
    /// </summary>
    public class EReaderPackExcelReader : IValueProvider<string, EReaderPack>
    {
        /// <summary>
        /// Reads the .xlsx/.xlsm file at the path.
        /// </summary>
        public EReaderPack Provide(string filePath)
        {
            // Excel holds an open file for writing, so reading must share write access. EPPlus
            // copies the stream into memory, so the file is released at once.
            using (var stream = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                return new EReaderPack(new ExcelPackage(stream), filePath);
            }
        }
    }
}
