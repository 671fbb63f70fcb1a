/*
 * Wraps a cell's text into lines for a text note by greedy packing: tokens are appended while the
 * Arial width of the candidate stays under the cell width. Words are split on single spaces
 * without keeping the separator, and one space is added back after each appended word. Hyphens get
 * no special handling. The font size is derived from the Revit text size in the pair rather than
 * from the cell style. The line count is stored in eCell.TextLinesCount, and the lines are joined
 * with "\n".
 */
using ObveVex.Common.ValueProviders.Interfaces;
using ObveVex.ElementExtentions;
using ObveVex.Revit.Excel2R.Models.SheetAnalyzer;
using ObveVex.Revit.Excel2R.Providers.Conversions;
using Autodesk.Revit.DB;
using System;
using static ObveVex.Revit.ExcelReader.Servises.ExcelSizeConverter;
using ObveVex.Utilities;
using System.Collections.Generic;

namespace ObveVex.Revit.Excel2R.Models.TableBuilders.TextNotes
{
    public class TextCorrectionProviderv1 : IValueProvider<Tuple<ECell, E2RFontRevitSizeInfo>, string>
    {
        private DocumentContainer _docH;
        private IValueProvider<double, double> _lenghtForTextMeasurementConverter;
        private IValueProvider<double, double> _heightForTextMeasurementConverter;

        public TextCorrectionProviderv1(DocumentContainer docH,
            IValueProvider<double, double> lenghtForTextMeasurementConverter,
            IValueProvider<double, double> heightForTextMeasurementConverter
            )
        {
            _docH = docH;
            _lenghtForTextMeasurementConverter = lenghtForTextMeasurementConverter;
            _heightForTextMeasurementConverter = heightForTextMeasurementConverter;
        }

        public string Provide(Tuple<ECell, E2RFontRevitSizeInfo> pair)
        {
            var eCell = pair.Item1;
            var revitSizeInfo = pair.Item2;

            String cellText = eCell.Text;
            
            if (!eCell.Cell.Wrap())
            {
                cellText = cellText.Replace("\n", "");
                return cellText;
            }

            var w = eCell.Cell.IsVerticalText()
                ? _heightForTextMeasurementConverter.Provide(eCell.Height)
                : _lenghtForTextMeasurementConverter.Provide(eCell.Width);

            // The Revit size is divided by a fixed factor to get the size passed to the
            // measurement, then clamped to at least 1 below.
            float fs = Convert.ToSingle(revitSizeInfo.RevitSize / 0.8680555555555554e-3);

            if (fs < 1)
            {
                fs = 1;  // to escape crash if font size is too small
            }

            var result = new List<String>();
            // split lines manually
            var lines = cellText.Split(new string[] { "\n" }, StringSplitOptions.None);
            foreach (var line in lines)
            {
                // split words
                var words = line.Split(new string[] { " " }, StringSplitOptions.None);
                // if empty line then skip
                if (words.Length == 1 && String.IsNullOrWhiteSpace(words[0]))
                {
                    result.Add("");
                    continue;
                }

                var unitedWord = String.Empty;
                for (int i = 0; i < words.Length; i++)
                {
                    var word = words[i];
                    var w1 = unitedWord + word;
                    var w2 = TextSizeUtils.GetTextWidthByFormattedText("Arial", fs, w1);

                    // replace spaces before adding to string
                    if (String.IsNullOrWhiteSpace(word))
                    {
                        // For whitespace or empty words, the measured width is that of the current
                        // text plus "E".
                        w2 = TextSizeUtils.GetTextWidthByFormattedText("Arial", fs, unitedWord + "E");
                    }

                    if (DoubleUtilities.IsDoublesEqual(w2, w))
                    {
                        // On an exact fit the line is added without the trailing space that the
                        // else branches would append.
                        result.Add(unitedWord + word);
                        unitedWord = "";
                    }
                    else
                        if (w2 > w)
                    {
                        if (!String.IsNullOrWhiteSpace(unitedWord))
                        {
                            
                            result.Add(unitedWord.TrimEnd());
                        }

                        unitedWord = word + " ";
                    }
                    else
                    {
                        // Widths are measured before this space is added, so each candidate
                        // includes the spaces after earlier words but none after the current one.
                        unitedWord = unitedWord + word + " ";
                    }

                    // add leftright not added words
                    if (i == words.Length - 1)
                    {
                        if (!String.IsNullOrWhiteSpace(unitedWord))
                        {
                            result.Add(unitedWord.TrimEnd());
                        }
                    }
                }
            }
            // The count includes empty lines kept from the source text.
            eCell.TextLinesCount = result.Count;
            return string.Join("\n", result);
        }

       
    }
}
