using System;
using System.IO;
using Autodesk.Revit.DB;
using ObveVex.BimCore.Services.ElementProviders;
using ObveVex.ElementExtentions;
using ObveVex.Revit.Excel2R.UI.ViewModel.Create;
using ObveVex.Tests.Engine;
using OfficeOpenXml;

namespace ObveVex.Tests.CreateUI
{
    /// <summary>
    /// The create window's view model (TableJob) on a new stand-in document with an existing
    /// drafting view named "Existing", after the user has browsed to a workbook whose sheets each
    /// hold an Arial text in A1 and a thin border.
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

            var document = new Document();
            using (var t = new Transaction(document))
            {
                t.Start("existing");
                new NewDraftingViewProvider().Provide(document).Name = "Existing";
                t.Commit();
            }

            Job = new TableJob(document);
            Job.Open(path);
        }

        public TableJob Job { get; }

        public DocumentContainer DocH => Job.DocH;

        public Excel2RevitViewModel Vm => Job.Window;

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
