using System.IO;
using System.Linq;
using ObveVex.Revit.ExcelReader;
using ObveVex.Revit.ExcelReader.DataAccess;
using ObveVex.Revit.ExcelReader.Models;
using ObveVex.Revit.ExcelReader.Servises;
using ObveVex.Revit.ExcelReader.Servises.ExcelDataReader;
using ObveVex.Revit.ExcelReader.Style;
using Xunit;

namespace ObveVex.Tests.ExcelReader
{
    public class ExcelReaderTests : IClassFixture<WorkbookFixture>
    {
        private readonly WorkbookFixture _book;

        public ExcelReaderTests(WorkbookFixture book)
        {
            _book = book;
        }

        [Fact]
        public void SheetsAreReadInOrderWhileAnotherProgramHoldsTheFileForWriting()
        {
            // Excel keeps an open workbook for writing and lets others only read.
            using (new FileStream(_book.FilePath, FileMode.Open, FileAccess.ReadWrite, FileShare.Read))
            {
                var sheets = WorkbookFixture.NewSheetsProvider().Provide(_book.FilePath);

                Assert.Equal(new[] { "First", "Second" }, sheets.Select(x => x.ToString()));
                Assert.All(sheets, x => Assert.Equal(_book.FilePath, x.Uri));
            }
        }

        [Fact]
        public void SheetIsFoundByNameAndAMissingNameGivesNull()
        {
            var provider = new EReaderSheetProvider(WorkbookFixture.NewSheetsProvider());

            Assert.Equal("x", provider.Provide(new FileAndSheetName { FilePath = _book.FilePath, SheetName = "Second" }).Cells["A1"].Text);
            Assert.Null(provider.Provide(new FileAndSheetName { FilePath = _book.FilePath, SheetName = "Third" }));
        }

        [Fact]
        public void CellsRowsColumnsAndMergesAreReadBack()
        {
            var sheet = _book.Sheet;

            Assert.Equal(1, sheet.Dimension.Start.Row);
            Assert.Equal(8, sheet.Dimension.End.Row);
            Assert.Equal(6, sheet.Dimension.End.Column);
            Assert.Equal(8, sheet.GetRowCountFromExcelSheet());
            Assert.Equal(6, sheet.GetColumnCountFromExcelSheet());
            Assert.Equal(85, sheet.GetZoomFromExcelSheet());
            Assert.Equal(100, _book.Sheets[1].GetZoomFromExcelSheet());

            var price = sheet.Cells[2, 2];
            Assert.Equal(1.5, price.Value);
            Assert.Equal("1.50", price.Text);
            Assert.Equal("B2", price.Address);
            Assert.Same(sheet, price.Worksheet);

            Assert.Equal(new[] { "A1:C1" }, sheet.MergedCells);
            Assert.True(sheet.Cells["B1"].Merge);
            Assert.False(price.Merge);
            var merged = sheet.Cells[sheet.MergedCells[0]];
            Assert.Equal(3, merged.End.Column);
            Assert.Equal("Title", sheet.Cells[merged.Start.Row, merged.Start.Column].Text);

            Assert.Equal(30, sheet.Row(2).Height);
            Assert.True(sheet.Row(3).Hidden);
            Assert.False(sheet.Row(2).Hidden);
            Assert.Equal(sheet.Row(2).RowID, sheet.Row(2).RowID);
            Assert.NotEqual(sheet.Row(2).RowID, sheet.Row(4).RowID);
            Assert.Equal(20, sheet.Column(2).Width, 1);
            Assert.True(sheet.Column(7).Hidden);
        }

        [Fact]
        public void CellStylesAreReadBack()
        {
            var sheet = _book.Sheet;

            var font = sheet.Cells["A1"].Style.Font;
            Assert.Equal("Arial", font.Name);
            Assert.Equal(14f, font.Size);
            Assert.True(font.Bold);
            Assert.False(font.Italic);
            Assert.Equal("FFFF0000", font.Color.Rgb);

            var wrapped = sheet.Cells["A4"].Style;
            Assert.True(wrapped.WrapText);
            Assert.Equal(ExcelHorizontalAlignment.Center, wrapped.HorizontalAlignment);
            Assert.Equal(ExcelHorizontalAlignment.ExcelHorizontalAlignmentCenter, wrapped.HorizontalAlignment);
            Assert.Equal(ExcelVerticalAlignment.ExcelVerticalAlignmentTop, wrapped.VerticalAlignment);
            Assert.False(sheet.Cells["B2"].Style.WrapText);
            Assert.Equal(ExcelVerticalAlignment.Bottom, sheet.Cells["B2"].Style.VerticalAlignment);

            Assert.Equal(2, sheet.Cells["C4"].Style.Indent);
            Assert.Equal(ExcelHorizontalAlignment.Left, sheet.Cells["C4"].Style.HorizontalAlignment);
            Assert.Equal(90, sheet.Cells["D4"].Style.TextRotation);
            Assert.Equal("0.00", sheet.Cells["B2"].Style.Numberformat.Format);
        }

        [Theory]
        [InlineData("B6", eStyleClass.Right, ExcelBorderStyle.Thin)]
        [InlineData("C6", eStyleClass.Left, ExcelBorderStyle.Thin)]
        [InlineData("B8", eStyleClass.Bottom, ExcelBorderStyle.Thick)]
        [InlineData("B9", eStyleClass.Top, ExcelBorderStyle.Thick)]
        [InlineData("E6", eStyleClass.Left, ExcelBorderStyle.Dashed)]
        [InlineData("D6", eStyleClass.Right, ExcelBorderStyle.Dashed)]
        [InlineData("B7", eStyleClass.Top, ExcelBorderStyle.None)]
        [InlineData("A1", eStyleClass.Top, ExcelBorderStyle.None)]
        [InlineData("A1", eStyleClass.Left, ExcelBorderStyle.None)]
        [InlineData("D8", eStyleClass.Diagonal, ExcelBorderStyle.Dashed)]
        [InlineData("E8", eStyleClass.Diagonal, ExcelBorderStyle.None)]
        public void AppliedBorderIsTheCellsOwnOrTheFacingOneOfItsNeighbour(string address, eStyleClass side, ExcelBorderStyle expected)
        {
            Assert.Equal(expected, _book.Sheet.Cells[address].GetAppliedBorderStyle(side));
        }

        [Theory]
        [InlineData("C6", true, "")]
        [InlineData("D8", true, "")]
        [InlineData("E8", false, "")]
        [InlineData("F2", false, "FFFFFF00")]
        [InlineData("F3", false, "")]
        [InlineData("F4", false, "FFFFFF00")]
        public void BorderAndSolidFillPresence(string address, bool hasBorder, string fillColor)
        {
            var cell = _book.Sheet.Cells[address];

            Assert.Equal(hasBorder, cell.HasBorder());
            Assert.Equal(fillColor != "", cell.HasFillColor());
            Assert.Equal(fillColor, cell.GetAppliedFillColorString());
        }

        [Fact]
        public void FontStylesAreEqualByTheirSheetLookAndAnAssignedNameOnlyChangesTheDrawnFont()
        {
            var arial = new FontStyleExcel("Arial", 10, 10f, true, false, false, "FF000000");
            var assigned = new FontStyleExcel("Arial", 10, 10f, true, false, false, "FF000000") { AssignedName = "Tahoma" };
            var red = new FontStyleExcel("Arial", 10, 10f, true, false, false, "FFFF0000");

            Assert.Single(new[] { arial, assigned }.Distinct());
            Assert.Equal(arial.FontCaption, assigned.FontCaption);
            Assert.NotEqual(arial.FontCaption, red.FontCaption);
            Assert.Equal(arial.FontId, red.FontId);
            Assert.Equal("Tahoma", assigned.ActualName);
            Assert.NotEqual(arial.FontId, assigned.FontId);
        }

        [Theory]
        [InlineData(12, 3.175, "1/8\"")]
        [InlineData(9, 2.38125, "3/32\"")]
        [InlineData(120, 31.75, "1 1/4\"")]
        public void PointSizesConvertToRevitTextSizes(double points, double mm, string inches)
        {
            Assert.Equal(mm, ExcelSizeConverter.FontSizeConvertor.PointsToMM(points), 6);
            Assert.Equal(inches, ExcelSizeConverter.TextSizeUtils.MakeSizeImperial(mm));
            Assert.Equal(points, ExcelSizeConverter.FontSizeConvertor.MMToPoints(mm));
            Assert.Equal(points, ExcelSizeConverter.FontSizeConvertor.InchToPoints(mm / 25.4));
        }

        [Fact]
        public void MillimetresRoundToExcelsHalfPoint()
        {
            Assert.Equal(11.5, ExcelSizeConverter.FontSizeConvertor.MMToPoints(3.0));
        }
    }
}
