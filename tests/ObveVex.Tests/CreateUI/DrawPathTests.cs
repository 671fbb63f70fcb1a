using System.Linq;
using Autodesk.Revit.DB;
using Xunit;

namespace ObveVex.Tests.CreateUI
{
    [Collection(AddInState.Name)]
    public class DrawPathTests
    {
        /// <summary>
        /// Draw is offered once a sheet is ticked; only the ticked sheet's row makes its new drafting
        /// view and the window's table builder draws the sheet there.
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

                window.Job.Draw();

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
