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
                ws.View.ZoomScale = 85;

                ws.Cells["A1"].Value = "Title";
                ws.Cells["A1:C1"].Merge = true;
                ws.Cells["A1"].Style.Font.Name = "Arial";
                ws.Cells["A1"].Style.Font.Size = 14;
                ws.Cells["A1"].Style.Font.Bold = true;
                ws.Cells["A1"].Style.Font.Color.SetColor(Color.Red);

                ws.Cells["B2"].Value = 1.5;
                ws.Cells["B2"].Style.Numberformat.Format = "0.00";
                ws.Row(2).Height = 30;
                ws.Cells["A3"].Value = "hidden";
                ws.Row(3).Hidden = true;
                ws.Column(2).Width = 20;
                ws.Column(7).Hidden = true;

                ws.Cells["A4"].Value = "a long text that wraps";
                ws.Cells["A4"].Style.WrapText = true;
                ws.Cells["A4"].Style.HorizontalAlignment = OfficeOpenXml.Style.ExcelHorizontalAlignment.Center;
                ws.Cells["A4"].Style.VerticalAlignment = OfficeOpenXml.Style.ExcelVerticalAlignment.Top;
                ws.Cells["C4"].Style.HorizontalAlignment = OfficeOpenXml.Style.ExcelHorizontalAlignment.Left;
                ws.Cells["C4"].Style.Indent = 2;
                ws.Cells["D4"].Style.TextRotation = 90;

                ws.Cells["B6"].Style.Border.Right.Style = OfficeOpenXml.Style.ExcelBorderStyle.Thin;
                ws.Cells["B8"].Style.Border.Bottom.Style = OfficeOpenXml.Style.ExcelBorderStyle.Thick;
                ws.Cells["E6"].Style.Border.Left.Style = OfficeOpenXml.Style.ExcelBorderStyle.Dashed;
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
