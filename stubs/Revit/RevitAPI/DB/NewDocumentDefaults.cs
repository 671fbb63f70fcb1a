// Stand-in for the Revit API (RevitAPI.dll): what a new project holds, as the add-in expects to find it.
namespace Autodesk.Revit.DB
{
    internal static class NewDocumentDefaults
    {
        internal static void Add(Document document)
        {
            document.Add(new ViewFamilyType(ViewFamily.Drafting) { Name = "Drafting View" });
            document.ActiveView = document.Add(new View(ViewType.FloorPlan) { Name = "Level 1" });
            document.Add(new View(ViewType.Legend) { Name = "Legend 1" });

            var solid = FillPatternElement.Create(document, new FillPattern("<Solid fill>", FillPatternTarget.Drafting, FillPatternHostOrientation.ToView));
            document.Add(new FilledRegionType { Name = "Solid Black", ForegroundPatternId = solid.Id });

            var textType = document.Add(new TextNoteType { Name = "2.5mm Arial" });
            textType.AddParameter(BuiltInParameter.TEXT_SIZE, StorageType.Double, 2.5 / 304.8);
            textType.AddParameter(BuiltInParameter.TEXT_FONT, StorageType.String, "Arial");
            textType.AddParameter(BuiltInParameter.LEADER_OFFSET_SHEET, StorageType.Double, 2.032 / 304.8);
            textType.AddParameter(BuiltInParameter.TEXT_BACKGROUND, StorageType.Integer, 0);
            textType.AddParameter(BuiltInParameter.TEXT_BOX_VISIBILITY, StorageType.Integer, 0);
            textType.AddParameter(BuiltInParameter.LINE_COLOR, StorageType.Integer, 0);
            textType.AddParameter(BuiltInParameter.TEXT_STYLE_BOLD, StorageType.Integer, 0);
            textType.AddParameter(BuiltInParameter.TEXT_STYLE_ITALIC, StorageType.Integer, 0);
            textType.AddParameter(BuiltInParameter.TEXT_STYLE_UNDERLINE, StorageType.Integer, 0);

            var lines = document.Settings.Categories.AddBuiltIn(BuiltInCategory.OST_Lines, "Lines");
            foreach (var style in new[] { "Thin Lines", "Medium Lines", "Wide Lines", "Hidden Lines" })
            {
                document.Settings.Categories.NewSubcategory(lines, style);
            }

            foreach (var pattern in new[] { "Dash", "Dash dot", "Dash dot dot", "Dot", "Hidden" })
            {
                document.Add(new LinePatternElement { Name = pattern });
            }
        }
    }
}
