using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using ObveVex.Revit.ExcelReader;
using ObveVex.Revit.ExcelReader.DataAccess;
using ObveVex.Revit.ExcelReader.DataAccess.Readers;
using ObveVex.Revit.ExcelReader.DataAccess.SheetsReaders;
using OfficeOpenXml;
using OfficeOpenXml.Style;

namespace ObveVex.Tests.ExcelReader
{
    /// <summary>
    /// Writes a small two-sheet workbook with EPPlus into a temp folder and reads it back.
    /// </summary>
    public sealed class WorkbookFixture : IDisposable
    {
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "ExcelReaderTests-" + Guid.NewGuid().ToString("N"));

        public WorkbookFixture()
        {
            Directory.CreateDirectory(_folder);
            FilePath = Path.Combine(_folder, "Table.xlsx");
            using (var package = new ExcelPackage(new FileInfo(FilePath)))
            {
                var ws = package.Workbook.Worksheets.Add("First");

                ws.Cells["B6"].Style.Border.Right.Style = OfficeOpenXml.Style.ExcelBorderStyle.Thin;
                ws.Cells["D8"].Style.Border.Diagonal.Style = OfficeOpenXml.Style.ExcelBorderStyle.Dashed;
                ws.Cells["D8"].Style.Border.DiagonalUp = true;
                ws.Cells["E8"].Style.Border.Diagonal.Style = OfficeOpenXml.Style.ExcelBorderStyle.Thin;

                ws.Cells["F2"].Style.Fill.PatternType = ExcelFillStyle.Solid;
                ws.Cells["F2"].Style.Fill.BackgroundColor.SetColor(Color.Yellow);
                ws.Cells["F3"].Style.Fill.PatternType = ExcelFillStyle.DarkGray;
                ws.Cells["F3"].Style.Fill.BackgroundColor.SetColor(Color.Yellow);
                ws.Cells["F4"].Style.Fill.PatternType = ExcelFillStyle.Solid;
                ws.Cells["F4"].Style.Fill.BackgroundColor.Indexed = 5;

                package.Workbook.Worksheets.Add("Second").Cells["A1"].Value = "x";
                package.Save();
            }

            Sheets = NewSheetsProvider().Provide(FilePath);
        }

        public string FilePath { get; }

        /// <summary>
        /// The sheets "First" and "Second", read through the reader.
        /// </summary>
        public List<EReaderWsheet> Sheets { get; }

        public EReaderWsheet Sheet => Sheets[0];

        public static EReaderSheetsProvider NewSheetsProvider()
        {
            return new EReaderSheetsProvider(new EReaderPackExcelReader(), new EReaderPackSheetsCollector());
        }

        public void Dispose()
        {
            Directory.Delete(_folder, true);
        }
    }
}
