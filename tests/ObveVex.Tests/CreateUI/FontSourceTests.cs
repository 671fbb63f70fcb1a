using System.Linq;
using Autodesk.Revit.DB;
using ObveVex.Revit.Excel2R.Models;
using Xunit;

namespace ObveVex.Tests.CreateUI
{
    [Collection(AddInState.Name)]
    public class FontSourceTests
    {
        /// <summary>
        /// Fonts as in Excel, or one Revit font for all: every sheet font and border style gets a
        /// text note type and a line style in the document, named after the font the table uses.
        /// </summary>
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void StylesFollowTheFontSource(bool oneRevitFont)
        {
            var source = oneRevitFont ? FontSource.Revit : FontSource.Excel;
            using (var window = new CreateWindow("One", "Two"))
            {
                var styles = window.Vm.TextAndLineStylesModel;
                styles.TableFontSource = source;
                var family = source == FontSource.Revit ? styles.AvailableFonts.First(f => f.Name != "Arial").Name : "Arial";
                styles.SelectedFont = styles.AvailableFonts.FirstOrDefault(f => f.Name == family);
                window.DocH.StartTransaction("draw");

                var mapping = styles.Provide(new StylesMappingCalculationInfo
                {
                    SheetInfos = window.Vm.ViewSelectionModel.Sheets.Select(x => x.SheetInfo).ToList()
                });

                Assert.Equal(source, mapping.TableFontSource);
                Assert.NotEmpty(mapping.FontsMapping);
                Assert.All(mapping.FontsMapping, f =>
                {
                    Assert.Contains(family, f.Item2.GeneratedName);
                    Assert.Equal(f.Item2.GeneratedName, window.DocH.Doc.GetElement(f.Item2.FontElementId).Name);
                });
                Assert.Contains(mapping.LinesMapping, l => l.Item1 == Revit.ExcelReader.Style.ExcelBorderStyle.Thin);
                Assert.All(mapping.LinesMapping, l => Assert.NotNull(window.DocH.Doc.GetElement(l.Item2.StyleElementId)));
            }
        }

        /// <summary>
        /// One Revit font for all needs a font chosen before the window can draw.
        /// </summary>
        [Fact]
        public void RevitFontMustBeChosen()
        {
            using (var window = new CreateWindow("One"))
            {
                var styles = window.Vm.TextAndLineStylesModel;
                window.Vm.ViewSelectionModel.AllSelected = true;
                styles.TableFontSource = FontSource.Revit;

                Assert.Equal(CreateWindow.Text("messageSelectFont"), styles["SelectedFont"]);
                Assert.False(window.Vm.DrawTableCommand.CanExecute(null));

                styles.SelectedFont = styles.AvailableFonts.First();
                Assert.Equal("", styles["SelectedFont"]);
                Assert.True(window.Vm.DrawTableCommand.CanExecute(null));
            }
        }
    }
}
