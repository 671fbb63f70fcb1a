/*
 * Wraps a cell's text into lines that fit the cell, for display in a text note. A cell without
 * wrapping only has its newlines removed. Otherwise each hard line is split into word and space
 * tokens, and hyphenated words are broken after each hyphen. Tokens are appended greedily while
 * the Arial width at the cell's font size stays within the converted width or height. The line
 * count is written to eCell.TextLinesCount, and the lines are joined with "\n".
 */
using ObveVex.Common.ValueProviders.Interfaces;
using ObveVex.ElementExtentions;
using System;
using System.Collections.Generic;
using ObveVex.Revit.Excel2R.Models.SheetAnalyzer;
using ObveVex.Utilities;
using static ObveVex.Revit.ExcelReader.Servises.ExcelSizeConverter;

namespace ObveVex.Revit.Excel2R.Models.TableBuilders.TextNotes
{
    public class TextCorrectionProviderv4 : IValueProvider<Tuple<ECell, E2RFontRevitSizeInfo>, string>
    {
        private DocumentContainer _docH;
        private IValueProvider<double, double> _lenghtForTextMeasurementConverter;
        private IValueProvider<double, double> _heightForTextMeasurementConverter;

        public TextCorrectionProviderv4(DocumentContainer docH,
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

            // This return leaves TextLinesCount unchanged.
            if (!eCell.Cell.Wrap())
            {
                cellText = cellText.Replace("\n", "");
                return cellText;
            }

            // Vertical text is limited by the converted cell height, all other text by the
            // converted width.
            var w = eCell.Cell.IsVerticalText()
                ? _heightForTextMeasurementConverter.Provide(eCell.Height)
                : _lenghtForTextMeasurementConverter.Provide(eCell.Width);

            float fs = eCell.Cell.FontStyle().FontSizeFloat;

            // The cell's font size is clamped to at least 1 before measuring.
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
                // Important!!! if remove left and right Parentesius will change whole writtings in Martix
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
                    if (word != "-" && word.Contains("-"))
                    {
                        var givenWords = System.Text.RegularExpressions.Regex.Split(word, "([-])");


                        for (int j = 0; j < givenWords.Length; j++)
                        {
                            var givenWord = givenWords[j];

                            // Hyphens are joined to the preceding part: "a-b-c" gives "a-", "b-",
                            // "c". A trailing hyphen, as in "a-", leaves an empty final part that
                            // is still added.
                            if (j + 1 < givenWords.Length && givenWords[j + 1] == "-")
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
                        // A space token's width is taken as that of the current text followed by
                        // "E".
                        w2 = TextSizeUtils.GetTextWidthByFormattedText("Arial", fs, unitedWord + "E");
                    }


                    // When the candidate fits within tolerance, it is emitted untrimmed and the
                    // next line starts empty.
                    if (DoubleUtilities.IsDoublesEqual(w2, w))
                    {
                        result.Add(unitedWord + word);
                        unitedWord = "";
                    }
                    else
                    {
                        // When there are several hard lines, an overflowing last token stays on
                        // its line; single-line text wraps it.
                        if (j == replacedWords.Count - 1 && lines.Length != 1 && w2 > w)
                        {
                            unitedWord += word;
                        }
                        else
                        {
                            // On overflow the gathered text is emitted trimmed unless it is blank,
                            // and the token starts the next line without being split.
                            if (w2 > w)
                            {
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
            // The stored count includes blank lines.
            eCell.TextLinesCount = result.Count;
            return string.Join("\n", result);
        }


    }
}
