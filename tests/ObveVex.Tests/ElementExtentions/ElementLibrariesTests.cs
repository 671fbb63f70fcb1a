using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using ObveVex.BimCore.Filtering;
using ObveVex.BimCore.Filtering.ElementFilters;
using ObveVex.BimCore.Services.ElementProviders;
using ObveVex.Common.Filtering.Implementations;
using ObveVex.Common.Filtering.Interfaces;
using ObveVex.ElementExtentions;
using ObveVex.ElementUtils;
using ObveVex.ElementUtils.ColorUtilities;
using ObveVex.ElementUtils.StorageClasses;
using ObveVex.Geometry;
using ObveVex.Geometry.Extensions;
using Xunit;

namespace ObveVex.Tests.ElementExtentions
{
    public class ElementLibrariesTests
    {
        /// <summary>
        /// Cleanup deletes exactly the kept elements that the view owns.
        /// </summary>
        [Fact]
        public void DeleteElementsByOwnerViewDeletesOnlyKeptElementsOfTheView()
        {
            var document = new Document();
            using (var transaction = new Transaction(document))
            {
                transaction.Start("notes");
                var view = new NewDraftingViewProvider().Provide(document);
                var otherView = new NewDraftingViewProvider().Provide(document);
                var options = new TextNoteOptions(TextNoteUtils.CollectAllFonts(document)[0].Id);
                var kept = TextNote.Create(document, view.Id, XYZ.Zero, "kept", options);
                var notKept = TextNote.Create(document, view.Id, XYZ.Zero, "not kept", options);
                var inOtherView = TextNote.Create(document, otherView.Id, XYZ.Zero, "other view", options);

                var deleted = ElementIdAndGuid.DeleteElementsByOwnerView(document, view.Id, ElementIdAndGuid.ConvertList(new List<Element> { kept, inOtherView }));

                Assert.True(deleted);
                Assert.Null(document.GetElement(kept.Id));
                Assert.NotNull(document.GetElement(notKept.Id));
                Assert.NotNull(document.GetElement(inOtherView.Id));
            }
        }

        [Theory]
        [InlineData("FF102030", true)]
        [InlineData("#102030", true)]
        [InlineData("10203", false)]
        [InlineData("FFGG2030", false)]
        [InlineData(null, false)]
        public void GenerateRevitColorReadsHexColours(string hex, bool isColour)
        {
            var color = hex.GenerateRevitColor();

            Assert.Equal(isColour, color != null);
            if (isColour)
            {
                Assert.Equal(new byte[] { 0x10, 0x20, 0x30 }, new[] { color.Red, color.Green, color.Blue });
            }
        }

        /// <summary>
        /// The legends provider keeps legend views only; the all-views provider keeps every view.
        /// </summary>
        [Theory]
        [InlineData(true, new[] { "Legend 1" })]
        [InlineData(false, new[] { "Level 1", "Legend 1" })]
        public void FilteredProviderKeepsTheViewsItsFilterPasses(bool legendsOnly, string[] names)
        {
            var andGroup = new CompositeElementAndFilter<Element>();
            andGroup.Filters.Add(new IsLegendViewFilter());
            var legends = new MultiCompositeElementFilter();
            legends.Filters.Add(andGroup);
            IFilter<Element> filter = legendsOnly ? (IFilter<Element>)legends : new EmptyFilter<Element>();

            var views = new ElementProviderWithCast<View>(new ElementsProviderWithFiler(new ElementsProviderOfType(typeof(View)), filter)).Provide(new Document());

            Assert.Equal(names, views.Select(v => v.Name));
        }

        /// <summary>
        /// Border lines are drawn once whichever way they run; points too close make no line.
        /// </summary>
        [Fact]
        public void LinesCompareInAnyDirectionAndTooShortOnesAreNull()
        {
            var a = new XYZ(0, 0, 0);
            var b = new XYZ(1, 0, 0);

            Assert.True(LineUtils.NewLineBound(a, b).AreEqualInAnyDirection(LineUtils.NewLineBound(b, a)));
            Assert.False(LineUtils.NewLineBound(a, b).AreEqualInAnyDirection(LineUtils.NewLineBound(a, new XYZ(1, 1, 0))));
            Assert.Null(LineUtils.NewLineBound(a, new XYZ(0.001, 0, 0)));
        }

        /// <summary>
        /// New text types get their sizes as given, whatever number type the caller passes; an element
        /// without the parameter is left alone.
        /// </summary>
        [Fact]
        public void SetParameterValueStoresNumbersInTheParameterType()
        {
            var document = new Document();
            using (var transaction = new Transaction(document))
            {
                transaction.Start("type");
                var type = (TextNoteType)TextNoteUtils.CollectAllFonts(document)[0].Duplicate("E2R");

                Assert.True(type.SetParameterValue(BuiltInParameter.TEXT_SIZE, 1));
                Assert.True(type.SetParameterValue(BuiltInParameter.LEADER_OFFSET_SHEET, 0.01f));
                Assert.False(new NewDraftingViewProvider().Provide(document).SetParameterValue(BuiltInParameter.TEXT_SIZE, 1));

                Assert.Equal(1.0, type.GetParameterValueAsDoubleNotNullable(BuiltInParameter.TEXT_SIZE));
                Assert.Equal(0.02, type.LeaderOffsetSheet2x(), 6);
            }
        }
    }
}
