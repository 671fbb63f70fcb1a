/*
 * Finds or creates the Revit text note type for an E2RFont. A type whose name equals GeneratedName
 * is returned unchanged. Otherwise the first listed project type is duplicated under that name,
 * and its box, background, colour, size, face and bold, italic and underline settings are taken
 * from the Excel style. With no types in the project the result is null. ConvertToRevitColorCode
 * turns the style's hex colour into the integer written to LINE_COLOR.
 */
using Autodesk.Revit.DB;

using System;
using System.Collections.Generic;
using System.Linq;

using ObveVex.Common.ValueProviders.Interfaces;
using ObveVex.ElementUtils;
using ObveVex.ElementExtentions;
using ObveVex.Revit.Excel2R.Models;

namespace ObveVex.Revit.Excel2R.Providers.Fonts
{
    public class NewTextNoteTypeProvider : IValueProvider<E2RFont, TextNoteType>
    {
        private DocumentContainer _docH;
        private IProvider<List<TextNoteType>> _projectTextNoteTypesProvider;

        public NewTextNoteTypeProvider(DocumentContainer docH, IProvider<List<TextNoteType>> projectTextNoteTypesProvider)
        {
            _docH = docH;
            _projectTextNoteTypesProvider = projectTextNoteTypesProvider;
        }

        public TextNoteType Provide(E2RFont item)
        {
            TextNoteType result = null;

            try
            {
                var typesList = _projectTextNoteTypesProvider.Provide();
                // An existing type is not updated, so a changed style under an unchanged name
                // keeps the old settings.
                result = typesList.FirstOrDefault(x => x.Name == item.GeneratedName);

                if (result == null)
                {
                    // Only the first non-null type is used, because the loop breaks right after
                    // configuring its duplicate.
                    foreach (var type in typesList)
                    {
                        result = type;

                        if (result != null)
                        {
                            result = result.Duplicate(item.GeneratedName) as TextNoteType;
                            result.SetParameterValue(BuiltInParameter.TEXT_BOX_VISIBILITY, 0);
                            result.SetParameterValue(BuiltInParameter.TEXT_BACKGROUND, 1);
                            result.SetParameterValue(BuiltInParameter.LINE_COLOR, ConvertToRevitColorCode(item.ExcelFontStyle.ForeColor));
                            // RevitSize is written as given, with no further unit conversion here.
                            result.SetParameterValue(BuiltInParameter.TEXT_SIZE, item.RevitSizeInfo.RevitSize);
                            result.SetParameterValue(BuiltInParameter.TEXT_FONT, item.ExcelFontStyle.ActualName);
                            result.SetParameterValue(BuiltInParameter.TEXT_STYLE_BOLD, item.ExcelFontStyle.Bold == true ? 1 : 0);
                            result.SetParameterValue(BuiltInParameter.TEXT_STYLE_ITALIC, item.ExcelFontStyle.Italic == true ? 1 : 0);
                            result.SetParameterValue(BuiltInParameter.TEXT_STYLE_UNDERLINE, item.ExcelFontStyle.Underline == true ? 1 : 0);
                            break;
                        }
                    }
                }
            }
            catch
            {
                // Passed on, so that the first type or a half-made duplicate is not taken for the
                // font's and the caller gets the error.
                throw;
            }

            return result;
        }

        /// <summary>
        /// Expects exactly 8 hex characters; any other length gives 0. The first two are dropped,
        /// and the remaining three byte pairs are written in reverse order. For example, "FF112233"
        /// becomes "112233", then "332211", which is 3351057. Non-hex characters make
        /// Convert.ToInt32 throw.
        /// </summary>
        public static int ConvertToRevitColorCode(string hexCode)
        {
            string revitColorNum = "";
            if (hexCode.Length != 8) return 0;
            var hexFormated = hexCode.Substring(2, hexCode.Length - 2);
            for (int i = hexFormated.Length - 1; i >= 0; i -= 2)
            {
                revitColorNum += hexFormated[i - 1];
                revitColorNum += hexFormated[i];
            }
            return Convert.ToInt32(revitColorNum, 16);
        }
    }
}
