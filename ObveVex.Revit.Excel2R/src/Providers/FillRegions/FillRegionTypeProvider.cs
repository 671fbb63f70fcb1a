/*
 * Returns a solid filled region type for a colour, named after the colour's name from
 * RevitColorNameProvider. A type already carrying that name is reused as is. Otherwise the first
 * filled region type in the document is duplicated, coloured, and given a solid fill pattern,
 * which is created if the document has none. A document without any filled region type yields
 * null. Duplicating and creating elements changes the document, so calls need an open transaction.
 */
using Autodesk.Revit.DB;
using System.Linq;

using ObveVex.Common.ValueProviders.Interfaces;
using ObveVex.ElementUtils;
using ObveVex.ElementExtentions;
using ObveVex.Utilities;
using ObveVex.Revit.Excel2R.Providers.ColorNameProvider;

namespace ObveVex.Revit.Excel2R.Providers.FillRegions
{
    public class FillRegionTypeProvider : IValueProvider<Color, FilledRegionType>
    {
        private DocumentContainer _docH;
        private RevitColorNameProvider _colorNameProvider;

        public FillRegionTypeProvider(DocumentContainer docH)
        {
            _docH = docH;
            _colorNameProvider = new RevitColorNameProvider();
        }

        public FilledRegionType Provide(Color color)
        {
            try
            {
                var existingFilledRegions = new FilteredElementCollector(_docH.Doc).OfClass(typeof(FilledRegionType)).ToList();
                if (!CollectionUtils.IsNullOrEmptyIList(existingFilledRegions))
                {
                    // The name depends only on the colour name, so colours that map to the same
                    // name share one type.
                    var fname = $"Filled pattern Solid {_colorNameProvider.Provide(color)}";

                    // A reused type keeps whatever colour and pattern it already has; only new
                    // duplicates are configured below.
                    var filRegionType = existingFilledRegions.FirstOrDefault(x => x.Name == fname) as FilledRegionType;
                    if (filRegionType == null)
                    {
                        // The first collected type serves as the template for the duplicate.
                        filRegionType = (existingFilledRegions.FirstOrDefault() as FilledRegionType).Duplicate(fname) as FilledRegionType;
                        if (filRegionType != null)
                        {
                            filRegionType.SetColor(color);
                            filRegionType.SetForegroundColor(color);

                            // The document's solid pattern is preferred. A new drafting pattern,
                            // named after the colour, is created only when none is found.
                            var fillPatternElement = _docH.Doc.GetSolidFillPatternElement();
                            if (fillPatternElement == null)
                            {
                                FillPattern fillPattern = new FillPattern($"Fill pattern Solid {_colorNameProvider.Provide(color)}", FillPatternTarget.Drafting, FillPatternHostOrientation.ToView);
                                fillPatternElement = FillPatternElement.Create(_docH.Doc, fillPattern);
                            }

                            if (fillPatternElement != null)
                            {
                                filRegionType.SetFillPatternId(fillPatternElement.Id);
                                filRegionType.SetForegroundFillPatternId(ElementId.InvalidElementId);
                            }
                        }
                    }
                    // This is the found type, the configured duplicate, or null if Duplicate did
                    // not yield a FilledRegionType.
                    return filRegionType;
                }
                else
                {
                    return null;
                }
            }
            catch
            {
                // Passed on, so that a half-made type is not taken for the colour's and the caller
                // reports the error.
                throw;
            }
        }
    }
}
