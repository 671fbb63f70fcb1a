using System;
using System.Drawing;
using System.IO;
using OfficeOpenXml;
using OfficeOpenXml.Style;

namespace ObveVex.Tests.Engine
{
    /// <summary>
    /// A workbook written with EPPlus into a temp folder: sheet "Table" holds a merged title A1:C1 in
    /// Arial 14 bold whose every cell has thick borders on all sides, texts in A2:C2 (Calibri 11) with thin left, right and bottom
    /// borders and a yellow fill in B2; sheet "Plain" holds two texts, no borders; sheet "Aligned" holds top-aligned texts
    /// in A1:C1, aligned left, centre and right; sheet "Diagonal" holds a thin diagonal-up border in A1 and a
    /// thin diagonal-down one in B1.
    /// </summary>
    public sealed class SheetFile : IDisposable
    {
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "EngineTests-" + Guid.NewGuid().ToString("N"));

        public SheetFile()
        {
            Directory.CreateDirectory(_folder);
            FilePath = Path.Combine(_folder, "Table.xlsx");
            using (var package = new ExcelPackage(new FileInfo(FilePath)))
            {
                var ws = package.Workbook.Worksheets.Add("Table");
                ws.Cells["A1"].Value = "Title";
                ws.Cells["A1:C1"].Merge = true;
                ws.Cells["A1"].Style.Font.Name = "Arial";
                ws.Cells["A1"].Style.Font.Size = 14;
                ws.Cells["A1"].Style.Font.Bold = true;
                foreach (var side in new[] { ws.Cells["A1:C1"].Style.Border.Top, ws.Cells["A1:C1"].Style.Border.Bottom, ws.Cells["A1:C1"].Style.Border.Left, ws.Cells["A1:C1"].Style.Border.Right })
                {
                    side.Style = ExcelBorderStyle.Thick;
                }
                ws.Cells["A2"].Value = "one";
                ws.Cells["B2"].Value = "two";
                ws.Cells["C2"].Value = 3;
                ws.Cells["A2:C2"].Style.Border.Left.Style = ExcelBorderStyle.Thin;
                ws.Cells["A2:C2"].Style.Border.Right.Style = ExcelBorderStyle.Thin;
                ws.Cells["A2:C2"].Style.Border.Bottom.Style = ExcelBorderStyle.Thin;
                ws.Cells["B2"].Style.Fill.PatternType = ExcelFillStyle.Solid;
                ws.Cells["B2"].Style.Fill.BackgroundColor.SetColor(Color.Yellow);

                var plain = package.Workbook.Worksheets.Add("Plain");
                plain.Cells["A1"].Value = "left";
                plain.Cells["B1"].Value = "right";

                var aligned = package.Workbook.Worksheets.Add("Aligned");
                aligned.Cells["A1:C1"].Style.VerticalAlignment = ExcelVerticalAlignment.Top;
                aligned.Row(1).Height = 30;
                var alignments = new[] { ExcelHorizontalAlignment.Left, ExcelHorizontalAlignment.Center, ExcelHorizontalAlignment.Right };
                for (var i = 0; i < 3; i++)
                {
                    aligned.Column(i + 1).Width = 20;
                    aligned.Cells[1, i + 1].Value = alignments[i].ToString();
                    aligned.Cells[1, i + 1].Style.HorizontalAlignment = alignments[i];
                }

                var diagonal = package.Workbook.Worksheets.Add("Diagonal");
                diagonal.Cells["A1:B1"].Style.Border.Diagonal.Style = ExcelBorderStyle.Thin;
                diagonal.Cells["A1"].Style.Border.DiagonalUp = true;
                diagonal.Cells["B1"].Style.Border.DiagonalDown = true;
                package.Save();
            }
        }

        public string FilePath { get; }

        public void Dispose()
        {
            Directory.Delete(_folder, true);
        }
    }
}
