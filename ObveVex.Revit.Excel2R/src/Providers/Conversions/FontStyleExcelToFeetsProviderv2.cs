/*
 * Converts an Excel font style to a Revit text size in feet using the same measuring procedure as
 * the v1 provider. The cached result is looked up by FontId. On a miss, reference and target notes
 * are measured at a base size inside a sub-transaction that is always rolled back. The size is
 * rescaled by their height ratio, and a third note gives the line height and top padding. Here the
 * measured path divides by a fixed 72, while the exception fallback still divides by koefDPI.
 */
namespace ObveVex.Revit.Excel2R.Providers.Conversions
{
    using Autodesk.Revit.DB;
    using ObveVex.Common.ValueProviders.Interfaces;
    using ObveVex.Revit.Excel2R.Models;
    using ObveVex.Revit.ExcelReader.Models;
    using ObveVex.Revit.ExcelReader.Servises;
    using ObveVex.ElementExtentions;
    using System;
    using System.Collections.Generic;
    using ObveVex.Geometry;

    public class FontStyleExcelToFeetsProviderv2 : IValueProvider<FontStyleExcel, E2RFontRevitSizeInfo>
    {
        DocumentContainer _docH;
        IValueProvider<Autodesk.Revit.DB.Document, Autodesk.Revit.DB.View> _newDraftingViewProvider;
        IValueProvider<E2RFont, TextNoteType> _newTextNoteTypeProvider;

        /// <summary>
        /// Only successful measurements are added, searched linearly by FontId and never evicted.
        /// </summary>
        List<Tuple<FontStyleExcel, E2RFontRevitSizeInfo>> _sizeCache = new List<Tuple<FontStyleExcel, E2RFontRevitSizeInfo>>();

        public FontStyleExcelToFeetsProviderv2(DocumentContainer docH, IValueProvider<Autodesk.Revit.DB.Document, Autodesk.Revit.DB.View> newDraftingViewProvider, IValueProvider<E2RFont, TextNoteType> newTextNoteTypeProvider)
        {
            _docH = docH;
            _newDraftingViewProvider = newDraftingViewProvider;
            _newTextNoteTypeProvider = newTextNoteTypeProvider;
        }

        public E2RFontRevitSizeInfo Provide(FontStyleExcel item)
        {
            try
            {
                // Matches on FontId alone, so different style objects with the same id share one
                // cached result.
                var checked_E2RFontRevitSizeInfo = _sizeCache.Find(x => x.Item1.FontId == item.FontId);
                if (checked_E2RFontRevitSizeInfo != null)
                    return checked_E2RFontRevitSizeInfo.Item2;

                E2RFontRevitSizeInfo x = CalculateSizeInRegardOfArialFont(item);

                _sizeCache.Add(Tuple.Create(item, x));

                return x;
            }
            catch
            {
            }

            // The fallback is the uncorrected size using koefDPI and is not cached, so a failed
            // measurement is retried on the next call.
            return new E2RFontRevitSizeInfo() { RevitSize = item.FontSize * 0.75 / ExcelSizeConverter.CoefficientsConstants.koefDPI * 25.4 / 304.8 };
        }

        private E2RFontRevitSizeInfo CalculateSizeInRegardOfArialFont(FontStyleExcel item)
        {
            // Base size in feet, treating the point size times 0.75 as points at 72 per inch. For
            // example, a FontSize of 16 gives 12 pt, which is 0.1667 in, 4.233 mm and 0.01389 ft.
            double sizeEXcel = item.FontSize * 0.75 / 72 * 25.4 / 304.8;

            // Needs an open transaction on the document. The views, types and notes created below
            // exist only until the RollBack in finally.
            using (SubTransaction st = new SubTransaction(_docH.Doc))
            {
                st.Start();

                try
                {
                    View draftingView = _newDraftingViewProvider.Provide(_docH.Doc);

                    // Both types use the same base size and unique hyphen-free GUID names, so
                    // their rendered heights differ only because of the font.
                    Autodesk.Revit.DB.TextNoteType tn1 = _newTextNoteTypeProvider.Provide(new E2RFont() { ExcelFontStyle = FormArialFontStyleExcel(), GeneratedName = Guid.NewGuid().ToString().Replace("-", ""), RevitSizeInfo = new E2RFontRevitSizeInfo() { RevitSize = sizeEXcel } });
                    Autodesk.Revit.DB.TextNoteType tn2 = _newTextNoteTypeProvider.Provide(new E2RFont() { ExcelFontStyle = item, GeneratedName = Guid.NewGuid().ToString().Replace("-", ""), RevitSizeInfo = new E2RFontRevitSizeInfo() { RevitSize = sizeEXcel } });

                    TextNoteOptions options1 = new TextNoteOptions()
                    {
                        HorizontalAlignment = HorizontalTextAlignment.Left,
                        TypeId = tn1.Id
                    };

                    // Both samples use the text "Wqw" and are placed at Y positions 0 and 0.5.
                    TextNote note1 = TextNote.Create(_docH.Doc, draftingView.Id, XYZ.Zero, "Wqw", options1);

                    TextNoteOptions options2 = new TextNoteOptions()
                    {
                        HorizontalAlignment = HorizontalTextAlignment.Left,
                        TypeId = tn2.Id
                    };

                    TextNote note2 = TextNote.Create(_docH.Doc, draftingView.Id, new XYZ(0, 0.5, 0), "Wqw", options2);

                    // Regenerates before the bounding boxes below are read.
                    _docH.RegenerateDocument();

                    DrawUtils.DrawLocPointAndBoundig(draftingView, note1);
                    DrawUtils.DrawLocPointAndBoundig(draftingView, note2);

                    //-----------------------------------------------------------
                    // решаем, какой размер дать шрифту, повторив замер высоты шрифта
                    //-----------------------------------------------------------

                    BoundingBoxXYZ b1 = note1.get_BoundingBox(draftingView);
                    // The vertical extent is taken as the distance from Min to the point (Min.X,
                    // Max.Y, 0).
                    double checkedActualHeight = b1.Min.DistanceTo(new XYZ(b1.Min.X, b1.Max.Y, 0));

                    BoundingBoxXYZ b2 = note2.get_BoundingBox(draftingView);
                    double actualHeight = b2.Min.DistanceTo(new XYZ(b2.Min.X, b2.Max.Y, 0));

                    // Scales the size by the Arial-to-target height ratio. A target that renders
                    // 1.25 times taller turns 0.015 into 0.012.
                    sizeEXcel /= (actualHeight / checkedActualHeight);

                    tn2 = _newTextNoteTypeProvider.Provide(new E2RFont() { ExcelFontStyle = item, GeneratedName = Guid.NewGuid().ToString().Replace("-", ""), RevitSizeInfo = new E2RFontRevitSizeInfo() { RevitSize = sizeEXcel } });

                    options2 = new TextNoteOptions()
                    {
                        HorizontalAlignment = HorizontalTextAlignment.Left,
                        TypeId = tn2.Id
                    };

                    // A third note at the corrected size, measured to give the line height that is
                    // returned.
                    TextNote note3 = TextNote.Create(_docH.Doc, draftingView.Id, new XYZ(0, 1, 0), "Wqw", options2);

                    _docH.RegenerateDocument();
                    DrawUtils.DrawLocPointAndBoundig(draftingView, note3);

                    BoundingBoxXYZ b3 = note3.get_BoundingBox(draftingView);
                    double actualHeight2 = b3.Min.DistanceTo(new XYZ(b3.Min.X, b3.Max.Y, 0));

                    // Half of the gap between the measured line height and the text size. A height
                    // of 0.03 and a size of 0.012 give 0.009.
                    double topPadding = actualHeight2 / 2 - sizeEXcel / 2;

                    return new E2RFontRevitSizeInfo() { OneLineH = actualHeight2, RevitSize = sizeEXcel, TopPadding = topPadding };
                }
                finally
                {
                    // Undoes every element created in this attempt, including on exceptions, after
                    // the results have been computed.
                    st.RollBack();
                }
            }
        }


        private FontStyleExcel FormArialFontStyleExcel()
        {
            // The Arial 10 reference style used as the height baseline for every font.
            return new FontStyleExcel("Arial", 10, 10, false, false, false, "000000");
        }
    }
}
