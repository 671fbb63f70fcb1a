using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Ac.Mui;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using ObveVex.ElementExtentions;
using ObveVex.Revit.Excel2R.Commands;
using ObveVex.Revit.Excel2R.Models;
using ObveVex.Revit.Excel2R.Models.TableUpdaters;
using ObveVex.Revit.Excel2R.Providers.Views;
using ObveVex.Revit.Excel2R.Providers.ViewsPersistance;
using ObveVex.Revit.Excel2R.UI.ViewModel.Update;
using ObveVex.Revit.Excel2R.WinTooltip;
using ObveVex.Revit.Extentions.Utilities;
using ObveVex.Tests.Engine;
using OfficeOpenXml;
using Xunit;
using View = Autodesk.Revit.DB.View;

namespace ObveVex.Tests.Manage
{
    /// <summary>
    /// The manage window's model (Excel2RUpdateViewModel, as the manage command makes it) on tables drawn
    /// through the create window's models, and the tooltip commands.
    /// </summary>
    [Collection(AddInState.Name)]
    public class ManageTablesTests
    {
        /// <summary>
        /// Drawn tables, in a drafting view and in a legend, are listed with their file and sheet; the state
        /// follows the file: unchanged, touched since drawing, or gone.
        /// </summary>
        [Theory]
        [InlineData(nameof(ViewState.Ok))]
        [InlineData(nameof(ViewState.FileModified))]
        [InlineData(nameof(ViewState.FileNotFound))]
        public void TablesAreListedWithTheStateOfTheirFile(string stateName)
        {
            // By name: the discovery under Mono drops theories whose data are the add-in's enums.
            var state = (ViewState)Enum.Parse(typeof(ViewState), stateName);
            using (var file = new SheetFile())
            {
                var document = new Document();
                var drafting = Draw(document, file.FilePath, 0, ViewSource.NewDrafting);
                var legend = Draw(document, file.FilePath, 1, ViewSource.ExistingLegend);
                if (state == ViewState.FileModified)
                {
                    File.SetLastWriteTime(file.FilePath, DateTime.Now.AddMinutes(1));
                }
                else if (state == ViewState.FileNotFound)
                {
                    File.Delete(file.FilePath);
                }

                var rows = Loaded(document).AvailableViews;

                Assert.Equal(new[] { legend, drafting }.OrderBy(v => v.Name), rows.Select(r => r.ViewAndSettings.V));
                Assert.Equal(new[] { "Plain", "Table" }, rows.Select(r => r.ViewAndSettings.Settings.ExcelSheet).OrderBy(s => s));
                Assert.All(rows, r => Assert.Equal(file.FilePath, r.ViewAndSettings.Settings.ExcelFileName));
                Assert.All(rows, r => Assert.Equal(state, r.ViewState));
            }
        }

        /// <summary>
        /// The model's table updater redraws a table from its changed sheet: the old elements go, the new
        /// text is drawn, and the stored settings name the new elements and the file's new time.
        /// </summary>
        [Fact]
        public void UpdateRedrawsATableFromItsChangedSheet()
        {
            using (var file = new SheetFile())
            {
                var document = new Document();
                var view = Draw(document, file.FilePath, 0, ViewSource.NewDrafting);
                var oldTable = Owned(document, view).Select(e => e.Id).ToList();
                using (var package = new ExcelPackage(new FileInfo(file.FilePath)))
                {
                    package.Workbook.Worksheets["Table"].Cells["A2"].Value = "uno";
                    package.Save();
                }

                File.SetLastWriteTime(file.FilePath, DateTime.Now.AddMinutes(1));
                var model = Loaded(document);
                model.DocH.StartTransaction("update");

                Assert.True(Updater(model).Provide(model.AvailableViews.Single().ViewAndSettings));

                model.DocH.CommitTransaction();
                Assert.All(oldTable, id => Assert.Null(document.GetElement(id)));
                var table = Owned(document, view);
                Assert.Equal(new[] { "Title", "uno", "two", "3" }, table.OfType<TextNote>().Select(n => n.Text));
                var settings = new SettingsDataProvider().Provide(view);
                Assert.Equal(table.Select(e => e.Id.Value).OrderBy(x => x), settings.ViewTableElements.Select(e => e.Id).OrderBy(x => x));
                model.ViewLoaded();
                Assert.Equal(ViewState.Ok, model.AvailableViews.Single().ViewState);
            }
        }

        /// <summary>
        /// A table whose sheet is no longer in its file is not redrawn, and its elements stay.
        /// </summary>
        [Fact]
        public void UpdateLeavesATableWhoseSheetIsGone()
        {
            using (var file = new SheetFile())
            {
                var document = new Document();
                var view = Draw(document, file.FilePath, 0, ViewSource.NewDrafting);
                var table = Owned(document, view);
                using (var package = new ExcelPackage(new FileInfo(file.FilePath)))
                {
                    package.Workbook.Worksheets["Table"].Name = "Renamed";
                    package.Save();
                }

                var model = Loaded(document);
                model.DocH.StartTransaction("update");

                Assert.False(Updater(model).Provide(model.AvailableViews.Single().ViewAndSettings));

                ProgressUtilities.Hide();
                model.DocH.CommitTransaction();
                Assert.Equal(table, Owned(document, view));
            }
        }

        /// <summary>
        /// Select All selects every table, and again clears them; the model knows when the user's own
        /// choices select them all. Delete and Update need a selected table.
        /// </summary>
        [Fact]
        public void SelectAllTogglesAndFollowsTheRows()
        {
            using (var file = new SheetFile())
            {
                var document = new Document();
                Draw(document, file.FilePath, 0, ViewSource.NewDrafting);
                Draw(document, file.FilePath, 1, ViewSource.NewDrafting);
                var model = Loaded(document);
                var rows = model.AvailableViews;
                Assert.False(model.DeleteViewsCommand.CanExecute(null) || model.UpdateViewsCommand.CanExecute(null));

                model.SelectAllCommand.Execute(null);
                Assert.True(model.AllSelected && rows.All(r => r.Selected));
                Assert.True(model.DeleteViewsCommand.CanExecute(null) && model.UpdateViewsCommand.CanExecute(null));
                model.SelectAllCommand.Execute(null);
                Assert.False(model.AllSelected || rows.Any(r => r.Selected));

                rows[0].Selected = true;
                Assert.False(model.AllSelected);
                Assert.True(model.DeleteViewsCommand.CanExecute(null));
                rows[1].Selected = true;
                Assert.True(model.AllSelected);
            }
        }

        /// <summary>
        /// Deleting a table's view as the manage window does removes the view with its table; other views stay.
        /// </summary>
        [Fact]
        public void DeletingATablesViewRemovesItAndItsElements()
        {
            using (var file = new SheetFile())
            {
                var document = new Document();
                var view = Draw(document, file.FilePath, 0, ViewSource.NewDrafting);
                var table = Owned(document, view);
                var model = Loaded(document);
                var count = new FilteredElementCollector(document).OfClass(typeof(View)).Count();
                model.DocH.StartTransaction("delete");

                var row = model.AvailableViews.Single();
                ViewCleanupProvider.DeleteViewGroupIfAny(row.ViewAndSettings);
                model.DocH.Doc.DeleteElement(row.ViewAndSettings.V);

                model.DocH.CommitTransaction();
                Assert.Null(document.GetElement(view.Id));
                Assert.All(table, e => Assert.Null(document.GetElement(e.Id)));
                Assert.Equal(count - 1, new FilteredElementCollector(document).OfClass(typeof(View)).Count());
                model.ViewLoaded();
                Assert.Empty(model.AvailableViews);
            }
        }

        /// <summary>
        /// ToolTip On shows the session's form with the active table's file and sheet; ToolTip Off hides it.
        /// </summary>
        [Fact]
        public void ToolTipOnShowsTheActiveTablesSourceAndOffHidesIt()
        {
            using (var file = new SheetFile())
            {
                var document = new Document();
                var uiApp = new UIApplication(document);
                uiApp.ActiveUIDocument.RequestViewChange(Draw(document, file.FilePath, 0, ViewSource.NewDrafting));
                var app = new App();

                Assert.Equal(Result.Succeeded, new CommandToolTipOn().Start(uiApp, app, checkForLicence: false));

                var form = Application.OpenForms.Cast<Form>().Single(f => f.Name == "JtTooltipForm");
                Assert.True(form.Visible);
                var text = Localization.GetString(typeof(App).Assembly, "tooltipTableSource", null);
                Assert.Equal(string.Format(text, file.FilePath, "Table"), form.Controls[0].Text);
                Assert.Equal(Result.Succeeded, new CommandToolTipOff().Start(uiApp, app, checkForLicence: false));
                Assert.False(form.Visible);
            }
        }

        private static View Draw(Document document, string filePath, int sheetIndex, ViewSource source)
        {
            var job = new TableJob(document);
            var sheet = job.Open(filePath)[sheetIndex];
            sheet.IsSelected = true;
            sheet.RevitViewSource = source;
            return job.Draw().Single().V;
        }

        /// <summary>The manage window's model as the manage command makes it, after the window loaded.</summary>
        private static Excel2RUpdateViewModel Loaded(Document document)
        {
            var model = new Excel2RUpdateViewModel(new DocumentContainer(new UIApplication(document), false, true));
            model.ViewLoaded();
            return model;
        }

        /// <summary>The table updater the model made.</summary>
        private static ITableUpdater Updater(Excel2RUpdateViewModel model)
        {
            return (ITableUpdater)typeof(Excel2RUpdateViewModel)
                .GetField("_tableUpdater", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(model);
        }

        private static System.Collections.Generic.List<Element> Owned(Document document, View view)
        {
            return new FilteredElementCollector(document).OwnedByView(view.Id).ToList();
        }
    }
}
