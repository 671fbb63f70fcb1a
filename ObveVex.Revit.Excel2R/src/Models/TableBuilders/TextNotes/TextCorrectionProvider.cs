/*
 * Wraps a cell's text into lines that fit the cell, for display in a text note. A cell without
 * wrapping only has its newlines removed. Otherwise each hard line is split into word and space
 * tokens, and the parts of hyphenated words are broken after each hyphen. The tokens are then
 * packed greedily, measuring the Arial width of each candidate at the cell's font size against the
 * converted cell width. The number of lines produced is written back to eCell.TextLinesCount, and
 * the lines are joined with "\n".
 */
using Autodesk.Revit.DB;
using ObveVex.Common.ValueProviders.Interfaces;
using ObveVex.ElementExtentions;
using ObveVex.Revit.Excel2R.Models.SheetAnalyzer;
using ObveVex.Revit.Excel2R.Providers.Conversions;
using System;
using static ObveVex.Revit.ExcelReader.Servises.ExcelSizeConverter;
using ObveVex.Utilities;
using System.Collections.Generic;

namespace ObveVex.Revit.Excel2R.Models.TableBuilders.TextNotes
{
    public class TextCorrectionProvider : IValueProvider<Tuple<ECell, E2RFontRevitSizeInfo>, string>
    {
        private DocumentContainer _docH;
        private IValueProvider<double, double> _lenghtForTextMeasurementConverter;
        private IValueProvider<double, double> _heightForTextMeasurementConverter;

        public TextCorrectionProvider(DocumentContainer docH,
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

            String cellText = eCell.Text;

            // This branch returns before TextLinesCount is set, so that value is left as it was.
            if (!eCell.Cell.Wrap())
            {
                cellText = cellText.Replace("\n", "");
                return cellText;
            }

            // Vertical text runs along the cell's height, so the height is measured against
            // instead of the width.
            var w = eCell.Cell.IsVerticalText()
                ? _heightForTextMeasurementConverter.Provide(eCell.Height)
                : _lenghtForTextMeasurementConverter.Provide(eCell.Width);

            float fs = eCell.Cell.FontStyle().FontSizeFloat;

            if (fs < 1)
            {
                fs = 1;  // to escape crash if font size is too small
            }

            var result = new List<String>();
            // split lines manually
            var lines = cellText.Split(new string[] { "\n" }, StringSplitOptions.None);
            for (int i = 0; i < lines.Length; i++)
            {
                // split words
                // Important!!! if remove left and right Parentesius will change whole writtings in Matrix
                var words = System.Text.RegularExpressions.Regex.Split(lines[i], "([ ])");
                // if empty line then skip
                if (words.Length == 1 && String.IsNullOrWhiteSpace(words[0]))
                {
                    result.Add("");
                    continue;
                }
                // replaced word is a work around for if there is a '-' symbol to fix spacing.

                List<String> replacedWords = new List<String>();
                foreach (String word in words)
                {
                    // A token that is only a hyphen is kept whole; any other token containing a
                    // hyphen is split into parts.
                    if(word != "-" && word.Contains("-"))
                    {
                        var givenWords = System.Text.RegularExpressions.Regex.Split(word, "([-])");

                        for (int j = 0; j < givenWords.Length; j++)
                        {
                            var givenWord = givenWords[j];

                            // Each hyphen is joined to the part before it: "well-known" splits
                            // into ["well", "-", "known"] and becomes "well-" and "known", so a
                            // line may break just after the hyphen.
                            if (j + 1 < givenWords.Length && givenWords[j + 1]=="-")
                            {
                                givenWord = givenWord + givenWords[j + 1];
                                j++;
                            }
                            
                            replacedWords.Add(givenWord);
                        }
                    }
                    else
                    {
                        replacedWords.Add(word);
                    }
                }


                var unitedWord = String.Empty;
                for (int j = 0; j < replacedWords.Count; j++)
                {
                    var word = replacedWords[j];
                    var w1 = unitedWord + word;

                    var w2 = TextSizeUtils.GetTextWidthByFormattedText("Arial", fs, w1);

                    // replace spaces before adding to string
                    if (String.IsNullOrWhiteSpace(word))
                    {
                        // A space token is measured as the current text plus "E" instead of the
                        // text plus the space.
                        w2 = TextSizeUtils.GetTextWidthByFormattedText("Arial", fs, unitedWord + "E");
                    }


                    // When the candidate fits within DoubleUtilities' tolerance, it becomes a full
                    // line as it is, untrimmed, and packing restarts empty.
                    if (DoubleUtilities.IsDoublesEqual(w2, w))
                    {
                        result.Add(unitedWord + word);
                        unitedWord = "";
                    }
                    else
                    {
                        // When text has several hard lines, the last token of a line that
                        // overflows is kept on the current line instead of wrapping. A single-line
                        // text wraps it like any other token.
                        if (j == replacedWords.Count - 1 && lines.Length != 1 && w2 > w)
                        {
                            unitedWord += word;
                        }
                        else
                        {
                            // On overflow the text gathered so far is emitted trimmed, and the
                            // token starts the next line. A token wider than the cell on its own
                            // is never broken.
                            if (w2 > w)
                            {
                                // Prevents an empty line from being emitted when the line starts
                                // with an overflowing token or follows a line that fit exactly.
                                if (!String.IsNullOrWhiteSpace(unitedWord))
                                {

                                    result.Add(unitedWord.Trim());
                                }


                                unitedWord = word;
                            }
                            else
                            {
                                unitedWord += word;
                            }
                        }
                    }

                    // add leftright not added words
                    if (j == replacedWords.Count - 1)
                    {
                        if (!String.IsNullOrWhiteSpace(unitedWord))
                        {
                            result.Add(unitedWord.Trim());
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
