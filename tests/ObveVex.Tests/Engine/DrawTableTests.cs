using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Autodesk.Revit.DB;
using ObveVex.Revit.Excel2R.Models;
using ObveVex.Revit.Excel2R.Models.SheetAnalyzer;
using ObveVex.Revit.Excel2R.Providers.Conversions;
using ObveVex.Revit.Excel2R.Providers.Views;
using ObveVex.Revit.Excel2R.Providers.ViewsPersistance;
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
        /// for its Excel border (a merged block's inner borders are not drawn, a shared edge is drawn once),
        /// a filled region in the cell's colour, a note per text in the type made for its font, and the
        /// table's settings, which read back from the view.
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
            var title = rows[0].Cells.First();
            var a2 = rows[1].Cells.ElementAt(0);
            var b2 = rows[1].Cells.ElementAt(1);
            var c2 = rows[1].Cells.ElementAt(2);
            var expectedLines = new[]
            {
                Key("Wide Line", title.LTP, title.RTP),
                Key("Wide Line", title.LTP, a2.LTP),
                Key("Wide Line", title.RTP, c2.RTP),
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
            var fill = ((FilledRegionType)document.GetElement(region.GetTypeId())).BackgroundPatternColor;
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
            Assert.Equal(File.GetLastWriteTime(_file.FilePath), settings.DateModified);
            Assert.Equal(view.Id.Value, settings.ViewId);
            Assert.Equal(FontSource.Excel, settings.TableFontSource);
            Assert.True(settings.ImportCellFillColoursFromExcel);
            Assert.Equal(
                new[] { "Arial 14 Bold FF000000=" + notes[0].TextNoteType.Id, "Calibri 11 FF000000=" + notes[1].TextNoteType.Id },
                settings.FontsMapping.Select(m => m.Key + "=" + m.Value).OrderBy(x => x));
            Assert.Equal(
                new[] { "Thick=Wide Line", "Thin=Thin Line" },
                settings.LinesMapping.Select(m => m.Key + "=" + document.GetElement(new ElementId(long.Parse(m.Value))).Name).OrderBy(x => x));
            Assert.Equal(
                new FilteredElementCollector(document).OwnedByView(view.Id).Select(e => e.UniqueId).OrderBy(x => x),
                settings.ViewTableElements.Select(e => document.GetElement(new ElementId(e.Id)).UniqueId).OrderBy(x => x));
        }

        /// <summary>
        /// Drawing again into a view that holds a table deletes that table's elements first and keeps what
        /// the user added; the text types, line styles and fill types made the first time are used again.
        /// </summary>
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void DrawingIntoAViewReplacesItsTable(bool legend)
        {
            var source = legend ? ViewSource.ExistingLegend : ViewSource.ExistingDrafting;
            var document = new Document();
            var first = new TableJob(document);
            var sheet = first.Open(_file.FilePath)[0];
            sheet.IsSelected = true;
            sheet.RevitViewSource = legend ? source : ViewSource.NewDrafting;
            var view = first.Draw().Single().V;
            var oldTable = new FilteredElementCollector(document).OwnedByView(view.Id).Select(e => e.Id).ToList();
            var typeCount = TypeCount(document);
            first.DocH.StartTransaction("user");
            var userLine = document.Create.NewDetailCurve(view, Line.CreateBound(new XYZ(1, 1, 0), new XYZ(2, 1, 0)));
            first.DocH.CommitTransaction();

            var second = new TableJob(document);
            sheet = second.Open(_file.FilePath)[0];
            sheet.IsSelected = true;
            sheet.RevitViewSource = source;
            sheet.SelectedDraftingView = sheet.DraftingViewsWithSettings.FirstOrDefault(v => v.V.Id == view.Id);
            sheet.SelectedLegendView = sheet.LegendViewsWithSettings.FirstOrDefault(v => v.V.Id == view.Id);
            Assert.Same(view, second.Draw().Single().V);

            Assert.All(oldTable, id => Assert.Null(document.GetElement(id)));
            var owned = new FilteredElementCollector(document).OwnedByView(view.Id).ToList();
            Assert.Equal(oldTable.Count + 1, owned.Count);
            Assert.Contains(userLine, owned);
            Assert.Equal(typeCount, TypeCount(document));
            Assert.Equal(oldTable.Count, new SettingsDataProvider().Provide(view).ViewTableElements.Count);
        }

        /// <summary>
        /// With Revit fonts every note gets a type in the chosen font; without fill colours no region is
        /// drawn. Both choices are stored.
        /// </summary>
        [Fact]
        public void RevitFontAndNoFillColoursAreFollowedAndStored()
        {
            var document = new Document();
            var job = new TableJob(document) { ImportCellFillColors = false };
            job.Open(_file.FilePath)[0].IsSelected = true;
            job.StylesModel.TableFontSource = FontSource.Revit;
            var font = job.StylesModel.SelectedFont = job.StylesModel.AvailableFonts.First();

            var view = job.Draw().Single().V;

            var notes = Owned<TextNote>(document, view);
            Assert.Equal(4, notes.Count);
            Assert.All(notes, n => Assert.Equal(font.Name, Text(n.TextNoteType, BuiltInParameter.TEXT_FONT)));
            Assert.Empty(Owned<FilledRegion>(document, view));
            var settings = new SettingsDataProvider().Provide(view);
            Assert.Equal(FontSource.Revit, settings.TableFontSource);
            Assert.Equal(font.Name, settings.SelectedFont);
            Assert.False(settings.ImportCellFillColoursFromExcel);
        }

        /// <summary>
        /// A sheet without borders gives notes only: no lines and no line styles.
        /// </summary>
        [Fact]
        public void SheetWithoutBordersDrawsNoLines()
        {
            var document = new Document();
            var job = new TableJob(document);
            job.Open(_file.FilePath)[1].IsSelected = true;
            var styleCount = new FilteredElementCollector(document).OfClass(typeof(GraphicsStyle)).Count();

            var view = job.Draw().Single().V;

            Assert.Empty(Owned<CurveElement>(document, view));
            Assert.Equal(new[] { "left", "right" }, Owned<TextNote>(document, view).Select(n => n.Text));
            Assert.Equal(styleCount, new FilteredElementCollector(document).OfClass(typeof(GraphicsStyle)).Count());
            Assert.Empty(new SettingsDataProvider().Provide(view).LinesMapping);
        }

        /// <summary>
        /// A note sits in its cell as the cell aligns its text: left after the side padding, centred, or right
        /// before the padding; a top-aligned note starts at the cell's top.
        /// </summary>
        [Fact]
        public void NotesSitInTheirCellsAsTheCellsAlignThem()
        {
            var document = new Document();
            var job = new TableJob(document);
            var sheet = job.Open(_file.FilePath)[2];
            sheet.IsSelected = true;

            var view = job.Draw().Single().V;

            var cells = sheet.SheetInfo.Data.Single().Cells.ToList();
            var notes = Owned<TextNote>(document, view);
            var padding = new FontSidePaddingInFtProvider().Provide(cells[0].Cell.FontStyle());
            var expected = new[]
            {
                cells[0].LTP.X + padding + notes[0].Width / 2,
                (cells[1].LTP.X + cells[1].RTP.X) / 2,
                cells[2].RTP.X - padding - notes[2].Width / 2
            };
            var middles = notes.Select(n => n.get_BoundingBox(view)).Select(b => (b.Min.X + b.Max.X) / 2);
            Assert.All(expected.Zip(middles, (e, m) => e - m), d => Assert.Equal(0, d, 9));
            Assert.All(notes, n => Assert.Equal(cells[0].LTP.Y, n.Coord.Y, 9));
        }

        /// <summary>
        /// A diagonal-up border runs from the cell's bottom left to its top right, a diagonal-down one from
        /// its top left to its bottom right; a cell gets only the diagonal it has.
        /// </summary>
        [Fact]
        public void DiagonalsRunAsInExcel()
        {
            var document = new Document();
            var job = new TableJob(document);
            var sheet = job.Open(_file.FilePath)[3];
            sheet.IsSelected = true;

            var view = job.Draw().Single().V;

            var cells = sheet.SheetInfo.Data.Single().Cells.ToList();
            var expected = new[] { Key("Thin Line", cells[0].LBP, cells[0].RTP), Key("Thin Line", cells[1].LTP, cells[1].RBP) };
            var curves = Owned<CurveElement>(document, view);
            Assert.Equal(expected.OrderBy(k => k), curves.Select(c => Key(c.LineStyle.Name, c.GeometryCurve.GetEndPoint(0), c.GeometryCurve.GetEndPoint(1))).OrderBy(k => k));
        }

        private static string TypeCount(Document document)
        {
            var types = new[] { typeof(TextNoteType), typeof(GraphicsStyle), typeof(FilledRegionType) };
            return string.Join(" ", types.Select(t => new FilteredElementCollector(document).OfClass(t).Count()));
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
