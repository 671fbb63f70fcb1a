/*
 * Wraps a cell's text into lines for a text note using an estimate in feet instead of font
 * metrics. The width of one "E" is measured once by creating a temporary TextNote of the given
 * type in the given view. Every character is then assumed to be that wide when tokens are packed
 * greedily against the cell's full width or height. The temporary note lives in a SubTransaction
 * that is always rolled back, so Provide needs an open transaction on the document. The line count
 * is stored in eCell.TextLinesCount, and the lines are joined with "\n".
 */
using ObveVex.Common.ValueProviders.Interfaces;
using ObveVex.ElementExtentions;
using ObveVex.Revit.Excel2R.Models.SheetAnalyzer;
using ObveVex.Revit.Excel2R.Providers.Conversions;
using ObveVex.Utilities;
using Autodesk.Revit.DB;
using System;
using System.Collections.Generic;

namespace ObveVex.Revit.Excel2R.Models.TableBuilders.TextNotes
{
    public class TextCorrectionProviderv3 : IValueProvider<Tuple<ECell, E2RFontRevitSizeInfo, TextNoteType, View>, string>
    {
        private DocumentContainer _docH;
        private IValueProvider<Revit.ExcelReader.Models.FontStyleExcel, double> _fontSidePaddingInFtProvider;

        public TextCorrectionProviderv3(DocumentContainer docH)
        {
            _docH = docH;
            _fontSidePaddingInFtProvider = new FontSidePaddingInFtProvider();
        }

        public string Provide(Tuple<ECell, E2RFontRevitSizeInfo, TextNoteType, View> pair)
        {
            var eCell = pair.Item1;


            String cellText = eCell.Text;
            if (!eCell.Cell.Wrap())
            {
                cellText = cellText.Replace("\n", "");
                return cellText;
            }

            // Both limits are whole-cell sizes in feet, so they are compared directly with the
            // foot-based estimate.
            var w = eCell.Cell.IsVerticalText()
                ? eCell.EntireCellHeightIfFt
                : eCell.EntireCellWidthInFt;

            // Despite its name, fs holds the width of one "E" in feet, not a font size.
            var fs = CalculateLength(pair, "E");

            var result = new List<String>();
            // split lines manually
            var lines = cellText.Split(new string[] { "\n" }, StringSplitOptions.None);
            for (int i = 0; i < lines.Length; i++)
            {
                // split words

                // Re.Split splits strings and keeps seperator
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
                        // Unlike the other variants, the hyphen stays a separate token:
                        // "well-known" gives "well", "-", "known", so a line may break before or
                        // after the hyphen.
                        var givenWords = System.Text.RegularExpressions.Regex.Split(word, "([-])");
                        
                        foreach (var givenWord in givenWords)
                        {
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

                    double w2 = 0;

                    // replace spaces before adding to string
                    if (String.IsNullOrWhiteSpace(word))
                    {
                        // Widths come from character counts: with an "E" 0.01 ft wide, "abc" is
                        // estimated at 0.03 ft. A space token counts as one more character added
                        // to the current text.
                        w2 = (unitedWord + "E").Length * fs;
                    }
                    else
                    {
                        w2 = w1.Length * fs;
                    }
                    
                    
                    // An exact fit within tolerance emits the untrimmed candidate; other lines are
                    // trimmed.
                    if (DoubleUtilities.IsDoublesEqual(w2, w))
                    {
                        result.Add(unitedWord + word);
                        unitedWord = "";
                    }
                    else
                    {
                        // For multi-line text, the last token of an overflowing line is kept on
                        // the current line; single-line text wraps it.
                        if (j == replacedWords.Count - 1 && lines.Length != 1 && w2 > w)
                        {
                            unitedWord += word;
                        }
                        else
                        {
                            // On overflow the gathered text is emitted trimmed, and the token
                            // starts the next line; an overlong token stays whole.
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
            eCell.TextLinesCount = result.Count;
            return string.Join("\n", result);
        }

        // Putting full sentence working only for very small strings.
        // In case of large strings, higher values than source will be retrieved.
        private double CalculateLength(Tuple<ECell, E2RFontRevitSizeInfo, TextNoteType, View> pair, string words)
        {
            double length = 0;
            // A SubTransaction can only start inside an open transaction on the same document.
            using (SubTransaction subT = new SubTransaction(_docH.Doc))
            {
                subT.Start();

                try
                {
                    var textOpt = new TextNoteOptions()
                    {
                        HorizontalAlignment = HorizontalTextAlignment.Left,
                        TypeId = pair.Item3.Id
                    };



                    TextNote textNote = TextNote.Create(_docH.Doc, pair.Item4.Id, new XYZ(1000, 1000, 0), words, textOpt);
                    // The document is regenerated before the bounding box is read, so the new note
                    // is included.
                    _docH.RegenerateDocument();
                    var bb = textNote.get_BoundingBox(pair.Item4);
                    // Only the X span is measured: the distance from Min to a point with Max.X at
                    // Min.Y and Min.Z.
                    length = bb.Min.DistanceTo(new XYZ(bb.Max.X, bb.Min.Y, bb.Min.Z));
                }
                finally
                {
                    // The rollback runs whether creation succeeds or throws, so the temporary note
                    // never stays in the document; the length is read before it runs.
                    subT.RollBack();
                }
            }
            return length;
        }
    }
}
