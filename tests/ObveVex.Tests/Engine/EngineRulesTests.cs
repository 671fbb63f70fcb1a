using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.ExtensibleStorage;
using Autodesk.Revit.UI;
using ObveVex.BimCore.Services.ElementProviders;
using ObveVex.ElementExtentions;
using ObveVex.ElementUtils.StorageClasses;
using ObveVex.Revit.Excel2R.Models;
using ObveVex.Revit.Excel2R.Persistance;
using ObveVex.Revit.Excel2R.Providers.Views;
using ObveVex.Revit.Excel2R.Providers.ViewsPersistance;
using Xunit;

namespace ObveVex.Tests.Engine
{
    [Collection(AddInState.Name)]
    public class EngineRulesTests
    {
        /// <summary>
        /// A view whose table elements are not known (a legend or drafting view chosen as the target, or
        /// settings without the list) loses all its lines, notes and filled regions; other views keep theirs.
        /// </summary>
        [Fact]
        public void CleanupWithoutKnownElementsClearsTheWholeView()
        {
            var docH = new DocumentContainer(new UIApplication(new Document()), false, true);
            docH.StartTransaction("views");
            var target = DrawnView(docH.Doc);
            var other = DrawnView(docH.Doc);

            Assert.True(new ViewCleanupProvider(docH).Provide(new ViewAndSettings { V = target }));

            Assert.Empty(new FilteredElementCollector(docH.Doc).OwnedByView(target.Id));
            Assert.Equal(3, new FilteredElementCollector(docH.Doc).OwnedByView(other.Id).Count());
        }

        /// <summary>
        /// Settings stored by the first version (lower-case fields, texts for dates and ids) read as current
        /// settings; the font source comes from its mapping flag and selected font.
        /// </summary>
        [Theory]
        [InlineData("true", "", "Mapping")]
        [InlineData("false", "Arial", "Revit")]
        [InlineData("", "", "Excel")]
        public void FirstVersionSettingsReadAsCurrent(string mapping, string selectedFont, string source)
        {
            var document = new Document();
            using (var transaction = new Transaction(document))
            {
                transaction.Start("store");
                var view = new NewDraftingViewProvider().Provide(document);
                var old = new SettingsDataV1
                {
                    viewName = view.Name,
                    viewId = view.Id.ToString(),
                    excelFileName = "C:\\Tables\\a.xlsx",
                    excelSheet = "Sheet1",
                    dateModified = "2019-05-01T10:00:00",
                    dateInserted = "2019-05-02T10:00:00",
                    selectedFont = selectedFont,
                    mapping = mapping,
                    ViewTableElements = new List<ElementIdAndGuid> { new ElementIdAndGuid { Id = 7, Guid = "g7" } }
                };
                var schema = Excel2RPersistance.GetOrCreateSchema();
                var entity = new Entity(schema);
                entity.Set<IDictionary<string, string>>(schema.GetField(Excel2RPersistance.TablePersistance_FieldName),
                    new Dictionary<string, string> { { "Excel2RevitInfo", ObveVex.Revit.Extentions.Utilities.Serializer.SerializeXml(old) } });
                view.SetEntity(entity);

                var settings = new SettingsDataProvider().Provide(view);

                Assert.Equal(SettingsData.CurrentSettingsVersion, settings.SettingsVersion);
                Assert.Equal(view.Id.Value, settings.ViewId);
                Assert.Equal("Sheet1", settings.ExcelSheet);
                Assert.Equal(new DateTime(2019, 5, 1, 10, 0, 0), settings.DateModified);
                Assert.Equal(source, settings.TableFontSource.ToString());
                Assert.Equal(7, settings.ViewTableElements.Single().Id);
            }
        }

        /// <summary>A drafting view holding a line, a note and a filled region.</summary>
        private static View DrawnView(Document document)
        {
            var view = new NewDraftingViewProvider().Provide(document);
            document.Create.NewDetailCurve(view, Line.CreateBound(XYZ.Zero, new XYZ(1, 0, 0)));
            var textType = new FilteredElementCollector(document).OfClass(typeof(TextNoteType)).First();
            TextNote.Create(document, view.Id, XYZ.Zero, "note", new TextNoteOptions(textType.Id));
            var loop = new CurveLoop();
            loop.Append(Line.CreateBound(XYZ.Zero, new XYZ(1, 0, 0)));
            loop.Append(Line.CreateBound(new XYZ(1, 0, 0), new XYZ(1, 1, 0)));
            loop.Append(Line.CreateBound(new XYZ(1, 1, 0), XYZ.Zero));
            var regionType = new FilteredElementCollector(document).OfClass(typeof(FilledRegionType)).First();
            FilledRegion.Create(document, regionType.Id, view.Id, new List<CurveLoop> { loop });
            return view;
        }
    }
}
