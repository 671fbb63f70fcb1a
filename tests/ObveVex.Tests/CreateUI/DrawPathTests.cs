using System.Linq;
using System.Reflection;
using Autodesk.Revit.DB;
using ObveVex.Revit.Excel2R.Models;
using ObveVex.Revit.Excel2R.Models.TableBuilders;
using ObveVex.Revit.Excel2R.UI.ViewModel.Create;
using Xunit;

namespace ObveVex.Tests.CreateUI
{
    [Collection(AddInState.Name)]
    public class DrawPathTests
    {
        /// <summary>
        /// Draw is offered once a sheet is ticked; the ticked sheet's row makes its new drafting view
        /// and the window's table builder draws the sheet there, with the styles of the window's
        /// font step. (Mono can't compile Excel2RevitViewModel.InvokeTableDraw, which also builds
        /// the WPF result dialogs, so this follows its steps for the ticked rows.)
        /// </summary>
        [Fact]
        public void TickedSheetIsDrawnIntoItsNewView()
        {
            using (var window = new CreateWindow("One", "Two", "Three"))
            {
                var vm = window.Vm;
                Assert.True(vm.ExcelFileValid);
                Assert.False(vm.DrawTableCommand.CanExecute(null));
                vm.ViewSelectionModel.Sheets[1].IsSelected = true;
                Assert.True(vm.DrawTableCommand.CanExecute(null));

                var builder = (ITableBuilder)typeof(Excel2RevitViewModel)
                    .GetField("_tableBuilder", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(vm);
                var ticked = vm.ViewSelectionModel.Sheets.Where(x => x.IsSelected).ToList();
                window.DocH.StartTransaction("draw");
                var styles = vm.TextAndLineStylesModel.Provide(new StylesMappingCalculationInfo { SheetInfos = ticked.Select(x => x.SheetInfo).ToList() });
                foreach (var row in ticked)
                {
                    Assert.True(builder.Provide(new TableDrawSettings
                    {
                        V = row.Provide(), SheetInfo = row.SheetInfo, StylesMapping = styles, FillRegions = vm.FillColorImportModel.ImportCellFillColors
                    }));
                }

                Revit.Extentions.Utilities.ProgressUtilities.Hide();
                var views = new FilteredElementCollector(window.DocH.Doc).OfClass(typeof(ViewDrafting)).Select(v => v.Name);
                Assert.Equal(new[] { "Existing", "Two (Excel)" }, views.OrderBy(n => n));
                var view = new FilteredElementCollector(window.DocH.Doc).OfClass(typeof(ViewDrafting)).First(v => v.Name == "Two (Excel)");
                var drawn = new FilteredElementCollector(window.DocH.Doc).OwnedByView(view.Id).ToList();
                Assert.Contains(drawn, e => e is TextNote);
                Assert.Contains(drawn, e => e is DetailCurve);
            }
        }
    }
}
