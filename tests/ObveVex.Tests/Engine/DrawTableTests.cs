using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Autodesk.Revit.DB;
using ObveVex.Revit.Excel2R.Models;
using ObveVex.Revit.Excel2R.Providers.Views;
using Xunit;

namespace ObveVex.Tests.Engine
{
    /// <summary>
    /// Drawing a sheet into a Revit view through the create window's models (TableJob).
    /// </summary>
    [Collection(AddInState.Name)]
    public class DrawTableTests : IClassFixture<SheetFile>
    {
        private readonly SheetFile _file;

        public DrawTableTests(SheetFile file)
        {
            _file = file;
        }

        /// <summary>
        /// A new drafting view named after the sheet gets one detail curve per border run in the style made
        /// for its Excel border, a filled region in the cell's colour, a note per text in the type made for
        /// its font, and the table's settings, which read back from the view.
        /// </summary>
        [Fact]
        public void SheetIsDrawnIntoANewDraftingViewWithItsSettings()
        {
            var document = new Document();
            var job = new TableJob(document);
            var sheet = job.Open(_file.FilePath)[0];
            sheet.IsSelected = true;

            var view = job.Draw().Single().V;

            Assert.IsType<ViewDrafting>(view);
            Assert.Equal("Table (Excel)", view.Name);
            var rows = sheet.SheetInfo.Data.ToList();
            var a2 = rows[1].Cells.ElementAt(0);
            var b2 = rows[1].Cells.ElementAt(1);
            var c2 = rows[1].Cells.ElementAt(2);
            var expectedLines = new[]
            {
                Key("Wide Line", a2.LTP, c2.RTP),
                Key("Thin Line", a2.LBP, c2.RBP),
                Key("Thin Line", a2.LTP, a2.LBP),
                Key("Thin Line", b2.LTP, b2.LBP),
                Key("Thin Line", c2.LTP, c2.LBP),
                Key("Thin Line", c2.RTP, c2.RBP)
            };
            var curves = Owned<CurveElement>(document, view);
            Assert.Equal(expectedLines.OrderBy(k => k), curves.Select(c => Key(c.LineStyle.Name, c.GeometryCurve.GetEndPoint(0), c.GeometryCurve.GetEndPoint(1))).OrderBy(k => k));

            var region = Owned<FilledRegion>(document, view).Single();
            var fill = ((FilledRegionType)document.GetElement(region.GetTypeId())).ForegroundPatternColor;
            Assert.Equal(new byte[] { 255, 255, 0 }, new[] { fill.Red, fill.Green, fill.Blue });

            var notes = Owned<TextNote>(document, view);
            Assert.Equal(new[] { "Title", "one", "two", "3" }, notes.Select(n => n.Text));
            Assert.Equal(new[] { "Arial", "Calibri", "Calibri", "Calibri" }, notes.Select(n => Text(n.TextNoteType, BuiltInParameter.TEXT_FONT)));
            Assert.Equal(new[] { 1, 0, 0, 0 }, notes.Select(n => (int)Number(n.TextNoteType, BuiltInParameter.TEXT_STYLE_BOLD)));
            Assert.True(Number(notes[0].TextNoteType, BuiltInParameter.TEXT_SIZE) > Number(notes[1].TextNoteType, BuiltInParameter.TEXT_SIZE));

            var stored = new DraftingViewsProviderProviderFactory().Construct().Provide(document).Single();
            Assert.Equal(view.Id, stored.V.Id);
            var settings = stored.Settings;
            Assert.Equal(_file.FilePath, settings.ExcelFileName);
            Assert.Equal("Table", settings.ExcelSheet);
            Assert.Equal(view.Id.Value, settings.ViewId);
            Assert.Equal(FontSource.Excel, settings.TableFontSource);
            Assert.True(settings.ImportCellFillColoursFromExcel);
            Assert.Equal(
                new[] { "Arial 14 Bold FF000000=" + notes[0].TextNoteType.Id, "Calibri 11 FF000000=" + notes[1].TextNoteType.Id },
                settings.FontsMapping.Select(m => m.Key + "=" + m.Value).OrderBy(x => x));
            Assert.Equal(
                curves.Select(c => c.LineStyle).Distinct().Select(s => s.Name.Split(' ')[0] + "=" + s.Id).OrderBy(x => x),
                settings.LinesMapping.Select(m => m.Key.Replace("Thick", "Wide") + "=" + m.Value).OrderBy(x => x));
            Assert.Equal(
                new FilteredElementCollector(document).OwnedByView(view.Id).Select(e => e.UniqueId).OrderBy(x => x),
                settings.ViewTableElements.Select(e => document.GetElement(new ElementId(e.Id)).UniqueId).OrderBy(x => x));
        }

        private static List<T> Owned<T>(Document document, View view) where T : Element
        {
            return new FilteredElementCollector(document).OwnedByView(view.Id).OfType<T>().ToList();
        }

        private static string Text(Element type, BuiltInParameter parameter) => type.get_Parameter(parameter).AsString();

        private static double Number(Element type, BuiltInParameter parameter)
        {
            var p = type.get_Parameter(parameter);
            return p.StorageType == StorageType.Integer ? p.AsInteger() : p.AsDouble();
        }

        /// <summary>The style and end points of a line, the same whichever way it runs.</summary>
        private static string Key(string style, XYZ a, XYZ b)
        {
            var ends = new[] { a, b }.Select(p => string.Format(CultureInfo.InvariantCulture, "({0:0.0000} {1:0.0000})", p.X, p.Y)).OrderBy(x => x);
            return style + " " + string.Join("-", ends);
        }
    }
}
