using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using ObveVex.BimCore.Services.ElementProviders;
using ObveVex.ElementExtentions;
using ObveVex.Revit.Excel2R.UI.Events;
using ObveVex.Revit.Excel2R.UI.ViewModel.Create;
using ObveVex.Revit.ExcelReader;
using ObveVex.Revit.ExcelReader.DataAccess;
using ObveVex.Revit.ExcelReader.DataAccess.Readers;
using ObveVex.Revit.ExcelReader.DataAccess.SheetsReaders;
using OfficeOpenXml;
using Prism.Events;

namespace ObveVex.Tests.CreateUI
{
    /// <summary>
    /// The create window's view model as CommandExcel2R builds it, on a new stand-in document (with
    /// an existing drafting view named "Existing"), after the user has browsed to a workbook whose
    /// sheets each hold an Arial text in A1 and a thin border.
    /// </summary>
    public sealed class CreateWindow : IDisposable
    {
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "CreateUI-" + Guid.NewGuid().ToString("N"));

        public CreateWindow(params string[] sheetNames)
        {
            Directory.CreateDirectory(_folder);
            var path = Path.Combine(_folder, "Book.xlsx");
            using (var package = new ExcelPackage(new FileInfo(path)))
            {
                foreach (var name in sheetNames)
                {
                    var ws = package.Workbook.Worksheets.Add(name);
                    ws.Cells["A1"].Value = name;
                    ws.Cells["A1"].Style.Font.Name = "Arial";
                    ws.Cells["A1:B2"].Style.Border.Bottom.Style = OfficeOpenXml.Style.ExcelBorderStyle.Thin;
                }

                package.Save();
            }

            DocH = new DocumentContainer(new UIApplication(new Document()), false, true);
            DocH.StartTransaction("existing");
            var existing = new NewDraftingViewProvider().Provide(DocH.Doc);
            existing.Name = "Existing";
            DocH.CommitTransaction();

            // CommandExcel2R.Start opens the group, the window's Loaded builds the step models.
            DocH.StartTransactionGroup("group");
            Vm = new Excel2RevitViewModel(DocH);
            Vm.ViewLoaded();

            // What SelectExcelFileViewModel publishes once its file dialog returns the path.
            var sheets = new EReaderSheetsProvider(new EReaderPackExcelReader(), new EReaderPackSheetsCollector()).Provide(path);
            var aggregator = (IEventAggregator)typeof(Excel2RevitViewModel)
                .GetField("_eventAggregator", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Vm);
            aggregator.GetEvent<ExcelFileSelected<List<EReaderWsheet>>>().Publish(sheets);
        }

        public DocumentContainer DocH { get; }

        public Excel2RevitViewModel Vm { get; }

        public static string Text(string key)
        {
            return global::Ac.Mui.Localization.GetString(typeof(Excel2RevitViewModel).Assembly, key, null);
        }

        public void Dispose()
        {
            Directory.Delete(_folder, true);
        }
    }
}
