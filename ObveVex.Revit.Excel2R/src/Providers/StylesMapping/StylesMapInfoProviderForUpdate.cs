/*
 * Builds the font and line style mapping used when sheets are updated, reusing elements saved in
 * the settings where they still resolve. Fonts from all sheets are deduplicated and converted to
 * E2RFont records. Each record is bound to the TextNoteType whose id is stored under its
 * FontCaption in FontsMapping; otherwise the new-type provider supplies one. Border styles follow
 * the same pattern, using LinesMapping and the line style provider. Any exception abandons the
 * whole mapping and returns null.
 */
using ObveVex.Common.ValueProviders.Interfaces;
using ObveVex.ElementExtentions;
using ObveVex.ElementUtils;
using ObveVex.Revit.Excel2R;
using ObveVex.Revit.Excel2R.Models;
using ObveVex.Revit.Excel2R.Models.SheetAnalyzer;
using ObveVex.Utilities;
using Autodesk.Revit.DB;
using System.Collections.Generic;
using System.Linq;

namespace ObveVex.Revit.Excel2R.Providers.StylesMapping
{
    public class StylesMapInfoProviderForUpdate : IValueProvider<StylesMappingCalculationInfo, StylesMappingInfo>
    {
        private DocumentContainer _docH;
        private IValueProvider<List<ExcelReader.Style.ExcelBorderStyle>, List<E2RLineStyle>> _excelReaderKnownLineStylesProvider;
        private IProvider<List<TextNoteType>> _textNoteTypesProvider;
        private IProvider<List<Element>> _revitLinesStylesProvider;
        private IValueProvider<E2RLineStyle, Element> _lineStyleElementProvider;
        private IValueProvider<E2RFont, TextNoteType> _newTextNoteTypeProvider;
        private IValueProvider<List<ExcelReader.Models.FontStyleExcel>, List<E2RFont>> _excelFontStylesToE2RFontsProvider;
        private IValueProvider<TextNoteType, E2RFontRevitSizeInfo> _textNoteSizeInfoProvider;

        public StylesMapInfoProviderForUpdate(DocumentContainer docH, IValueProvider<List<ExcelReader.Style.ExcelBorderStyle>, List<E2RLineStyle>> excelReaderKnownLineStylesProvider, IProvider<List<TextNoteType>> textNoteTypesProvider, IProvider<List<Element>> revitLinesStylesProvider, IValueProvider<E2RLineStyle, Element> lineStyleElementProvider, IValueProvider<List<ExcelReader.Models.FontStyleExcel>, List<E2RFont>> excelFontStylesToE2RFontsProvider, IValueProvider<TextNoteType, E2RFontRevitSizeInfo> textNoteSizeInfoProvider, IValueProvider<E2RFont, TextNoteType> newTextNoteTypeProvider)
        {
            this._docH = docH;
            this._excelReaderKnownLineStylesProvider = excelReaderKnownLineStylesProvider;
            this._textNoteTypesProvider = textNoteTypesProvider;
            this._revitLinesStylesProvider = revitLinesStylesProvider;
            this._lineStyleElementProvider = lineStyleElementProvider;
            this._textNoteSizeInfoProvider = textNoteSizeInfoProvider;
            this._excelFontStylesToE2RFontsProvider = excelFontStylesToE2RFontsProvider;
            this._newTextNoteTypeProvider = newTextNoteTypeProvider;
        }

        public StylesMappingInfo Provide(StylesMappingCalculationInfo item)
        {
            try
            {
                var V =  new StylesMappingInfo();

                // Settings may be null; the null-conditional lookups below then find nothing, and
                // every entry falls back to its provider.
                var ss = item.V.Settings;

               

                // Distinct uses FontStyleExcel equality to collapse fonts that several sheets
                // share into one entry.
                var fonts = item.SheetInfos
                            .SelectMany(x => x.SheetFonts)
                            .Distinct()
                            .ToList();

                var fontMap = _excelFontStylesToE2RFontsProvider.Provide(fonts);


                foreach (var fontInSheet in fontMap)
                {
                    // Saved mappings store an element id as a string keyed by the font caption. A
                    // value such as "12345" is parsed and looked up as a long id. Non-numeric
                    // values, or ids that do not resolve to a TextNoteType, fall through to
                    // creation below.
                    var mFonst = ss?.FontsMapping?.Find(x => x.Key == fontInSheet.ExcelFontStyle.FontCaption);
                    int fontId = -1;
                    if (mFonst != null && int.TryParse(mFonst.Value, out fontId))
                    {
                        Element element = _docH.Doc.GetElement((long)fontId);
                        if (element is TextNoteType revitFont)
                        {
                            fontInSheet.GeneratedName = revitFont.Name;
                            fontInSheet.FontElement = revitFont;
                            fontInSheet.FontElementId = revitFont.Id;
                            fontInSheet.RevitSizeInfo = _textNoteSizeInfoProvider.Provide(revitFont);
                        }
                    }



                    // If the new-type provider returns null, reading Id throws and the outer catch
                    // turns the whole result into null.
                    if (fontInSheet.FontElement == null)
                    {
                        fontInSheet.FontElement = _newTextNoteTypeProvider.Provide(fontInSheet);
                        fontInSheet.FontElementId = fontInSheet.FontElement.Id;
                    }

                    // The Excel style is the key, so a caller can find the E2RFont for each style
                    // found in the sheets.
                    V.FontsMapping.Add(new System.Tuple<ExcelReader.Models.FontStyleExcel, E2RFont>(fontInSheet.ExcelFontStyle, fontInSheet));

                }



                List<ExcelReader.Style.ExcelBorderStyle> lineStyles = item.SheetInfos
                    .SelectMany((ESheetInfo x) => x.LineStyles)
                    .Distinct()
                    .ToList();
                var e2RLineStyles = _excelReaderKnownLineStylesProvider.Provide(lineStyles);

                foreach (E2RLineStyle lineStyle in e2RLineStyles)
                {
                    // Line mappings are keyed by the enum member's name, for example "Thin", not
                    // by the localized style name.
                    var m =  ss?.LinesMapping?.Find(x => x.Key == lineStyle.LineType.ToString());

                    if(m!=null)
                    {
                        int styleId = -1;
                        if (int.TryParse(m.Value, out styleId))
                        {
                            var el = _docH.Doc.GetElement((long)styleId);
                            // Any element with that id is accepted here, whereas fonts require the
                            // element to be a TextNoteType.
                            if (el != null)
                            {
                                lineStyle.StyleElement = el;
                                lineStyle.StyleElementId = el.Id;
                            }
                        }
                    }

                    if (lineStyle.StyleElement == null)
                    {
                        // A null result from the line style provider makes reading Id throw, which
                        // again ends in a null mapping.
                        lineStyle.StyleElement = _lineStyleElementProvider.Provide(lineStyle);
                        lineStyle.StyleElementId = lineStyle.StyleElement.Id;
                    }

             

                    V.LinesMapping.Add(new System.Tuple<ExcelReader.Style.ExcelBorderStyle, E2RLineStyle>(lineStyle.LineType, lineStyle));

                }

                return V;
            }
            catch
            {
            }
            return null;
        }

        /// <summary>
        /// Wraps every TextNoteType from the injected provider in an E2RFont that carries its
        /// TEXT_SIZE value and element. A null or empty list gives an empty result.
        /// </summary>
        private List<E2RFont> CollectTextNoteTypesAsE2RFonts()
        {
            List<E2RFont> list = new List<E2RFont>();
            List<TextNoteType> list2 = _textNoteTypesProvider.Provide();
            if (!CollectionUtils.IsNullOrEmptyIList(list2))
            {
                foreach (TextNoteType item in list2)
                {
                    list.Add(new E2RFont
                    {
                        RevitSizeInfo = new E2RFontRevitSizeInfo
                        {
                            RevitSize = item.GetParameterValueAsDoubleNotNullable(BuiltInParameter.TEXT_SIZE)
                        },
                        FontElement = item,
                        FontElementId = item.Id
                    });
                }
            }

            return list;
        }
    }
}
