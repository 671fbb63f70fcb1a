using System.IO;
using System.Linq;
using ObveVex.Revit.ExcelReader;
using ObveVex.Revit.ExcelReader.DataAccess;
using ObveVex.Revit.ExcelReader.Models;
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

        [Theory]
        [InlineData("B6", eStyleClass.Right, ExcelBorderStyle.Thin)]
        [InlineData("C6", eStyleClass.Left, ExcelBorderStyle.Thin)]
        [InlineData("A1", eStyleClass.Top, ExcelBorderStyle.None)]
        [InlineData("D8", eStyleClass.DiagonalUp, ExcelBorderStyle.Dashed)]
        [InlineData("D8", eStyleClass.DiagonalDown, ExcelBorderStyle.None)]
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
    }
}
