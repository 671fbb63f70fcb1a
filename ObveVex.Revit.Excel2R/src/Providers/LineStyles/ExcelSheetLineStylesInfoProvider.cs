/*
 * Maps the border styles used in an Excel sheet to a fixed catalogue of twelve line style
 * descriptions. Each entry pairs an ExcelBorderStyle with a localized Revit style name (E2RName),
 * a display name with the "E2R" token removed, an internal constant, a projection line weight and
 * an ordered list of Revit line pattern names to try. Provide builds the catalogue fresh on every
 * call, sorted by E2RName. It then removes each entry whose border style does not appear in the
 * sheet's list. ExcelReaderLineStyleProvider later consumes these entries, matching Revit styles
 * by E2RName and trying RevitPatterns in order.
 */
using ObveVex.Common.ValueProviders.Interfaces;
using ObveVex.ElementExtentions;
using ObveVex.Revit.Excel2R.Models;
using ObveVex.Revit.ExcelReader;
using ObveVex.Revit.ExcelReader.Style;
using System.Collections.Generic;
using System.Linq;


namespace ObveVex.Revit.Excel2R.Providers.LineStyles
{
    public class ExcelSheetLineStylesInfoProvider : IValueProvider<List<ExcelReader.Style.ExcelBorderStyle>, List<E2RLineStyle>>
    {
        private DocumentContainer _docH;
                                                                                                                                   
        public ExcelSheetLineStylesInfoProvider(DocumentContainer docH)
        {
            this._docH = docH;
        }

        /// <summary>
        /// The result keeps catalogue order, sorted by E2RName, not the order of the input list.
        /// Repeated styles in the input do not repeat entries. An empty input removes every entry
        /// and returns an empty list, while a null input makes All throw.
        /// </summary>
        public List<E2RLineStyle> Provide(List<ExcelBorderStyle> lineStylesInSheet)
        {
            List<E2RLineStyle> known_lineStyles = CollectKnownE2RLineStyles();
            // An entry is dropped when none of the sheet's styles equals its LineType. For
            // example, the input [Thin, Dashed, Thin] keeps only the Thin and Dashed entries and
            // drops the other ten. Border styles that no catalogue entry carries are ignored.
            known_lineStyles.RemoveAll((E2RLineStyle x) => lineStylesInSheet.All((ExcelBorderStyle l) => l != x.LineType));
            return known_lineStyles;
        }
               
        /// <summary>
        /// Weights follow the border thickness: thin-family styles use 1, medium styles and Double
        /// use 3, and the thick style uses 5. The Medium dash variants share the pattern names of
        /// their thin counterparts and differ only in weight, and Double is drawn as a solid line
        /// of weight 3. Pattern names are looked up in the document by name, so any name the
        /// project lacks is skipped in favour of the next one.
        /// </summary>
        private List<E2RLineStyle> CollectKnownE2RLineStyles()
        {
            // Sorting uses the localized E2RName, so the resulting order can change with the UI
            // language. Name comes from the lookup that has an English default, with "E2R" removed
            // and the result trimmed; a string such as "E2R Thin Line" would give the Name "Thin
            // Line". E2RName is the untrimmed localized string that the Revit style is searched
            // and created by.
            return (from x in new List<E2RLineStyle>
                    {
                        new E2RLineStyle
                        {
                            // RevitPatterns lists candidates in priority order. Most entries give
                            // a single name, while the Hair entry tries several dotted and hidden
                            // patterns in both imperial and metric naming before falling back to
                            // plain "Dot".
                            RevitPatterns = new List<string>
                            {
                                "Solid"
                            },
                            Name = Ac.Mui.Localization.GetString("lineStyleName_Thin", "Thin Line").Replace("E2R", "").Trim(),
                            E2RName =Ac.Mui.Localization.GetString("lineStyleName_Thin"),
                            LineType = ExcelBorderStyle.Thin,
                            IntenalName = ExcekReaderConstants.BorderStyle_Thin,
                            Weight = 1
                        },
                        new E2RLineStyle
                        {
                            RevitPatterns = new List<string>
                            {
                                "Solid"
                            },
                            Name = Ac.Mui.Localization.GetString("lineStyleName_Medium", "Medium Line").Replace("E2R", "").Trim(),
                            E2RName = Ac.Mui.Localization.GetString("lineStyleName_Medium"),
                            LineType = ExcelBorderStyle.Medium,
                            IntenalName = ExcekReaderConstants.BorderStyle_Medium,
                            Weight = 3
                        },
                        new E2RLineStyle
                        {
                            RevitPatterns = new List<string>
                            {
                                "Solid"
                            },
                            Name = Ac.Mui.Localization.GetString("lineStyleName_Wide", "Wide Line").Replace("E2R", "").Trim(),
                            E2RName = Ac.Mui.Localization.GetString("lineStyleName_Wide"),
                            LineType = ExcelBorderStyle.Thick,
                            IntenalName = ExcekReaderConstants.BorderStyle_Thick,
                            Weight = 5
                        },
                        new E2RLineStyle
                        {
                            RevitPatterns = new List<string>
                            {
                                "Dash dot"
                            },
                            Name = Ac.Mui.Localization.GetString("lineStyleName_DashDot", "DashDot Line").Replace("E2R", "").Trim(),
                            E2RName = Ac.Mui.Localization.GetString("lineStyleName_DashDot"),
                            LineType = ExcelBorderStyle.DashDot,
                            IntenalName = ExcekReaderConstants.BorderStyle_DashDot,
                            Weight = 1
                        },
                        new E2RLineStyle
                        {
                            RevitPatterns = new List<string>
                            {
                                "Dash dot dot"
                            },
                            Name = Ac.Mui.Localization.GetString("lineStyleName_DashDotDot", "DashDotDot Line").Replace("E2R", "").Trim(),
                            E2RName = Ac.Mui.Localization.GetString("lineStyleName_DashDotDot"),
                            LineType = ExcelBorderStyle.DashDotDot,
                            IntenalName = ExcekReaderConstants.BorderStyle_DashDotDot,
                            Weight = 1
                        },
                        new E2RLineStyle
                        {
                            RevitPatterns = new List<string>
                            {
                                "Dash"
                            },
                            Name = Ac.Mui.Localization.GetString("lineStyleName_Dashed", "Dashed Line").Replace("E2R", "").Trim(),
                            E2RName = Ac.Mui.Localization.GetString("lineStyleName_Dashed"),
                            LineType = ExcelBorderStyle.Dashed,
                            IntenalName = ExcekReaderConstants.BorderStyle_Dashed,
                            Weight = 1
                        },
                        new E2RLineStyle
                        {
                            RevitPatterns = new List<string>
                            {
                                "Dot"
                            },
                            Name = Ac.Mui.Localization.GetString("lineStyleName_Dotted", "Dotted Line").Replace("E2R", "").Trim(),
                            E2RName = Ac.Mui.Localization.GetString("lineStyleName_Dotted"),
                            LineType = ExcelBorderStyle.Dotted,
                            IntenalName = ExcekReaderConstants.BorderStyle_Dotted,
                            Weight = 1
                        },
                        new E2RLineStyle
                        {
                            RevitPatterns = new List<string>
                            {
                                "Solid"
                            },
                            Name = Ac.Mui.Localization.GetString("lineStyleName_Double", "Double Line").Replace("E2R", "").Trim(),
                            E2RName = Ac.Mui.Localization.GetString("lineStyleName_Double"),
                            LineType = ExcelBorderStyle.Double,
                            IntenalName = ExcekReaderConstants.BorderStyle_Double,
                            Weight = 3
                        },
                        new E2RLineStyle
                        {
                            RevitPatterns = new List<string>
                            {
                                "Dot 1/32\"",
                                "Dot 1mm",
                                "Dot 2mm",
                                "Hidden 0.75",
                                "Hidden 1.5",
                                "Hidden 3mm",
                                "Aligning Line 3mm",
                                "Dot"
                            },
                            Name = Ac.Mui.Localization.GetString("lineStyleName_Hair", "Hair Line").Replace("E2R", "").Trim(),
                            E2RName = Ac.Mui.Localization.GetString("lineStyleName_Hair"),
                            LineType = ExcelBorderStyle.Hair,
                            IntenalName = ExcekReaderConstants.BorderStyle_Hair,
                            Weight = 1
                        },
                        new E2RLineStyle
                        {
                            RevitPatterns = new List<string>
                            {
                                "Dash dot"
                            },
                            Name = Ac.Mui.Localization.GetString("lineStyleName_MediumDashDot", "Medium DashDot Line").Replace("E2R", "").Trim(),
                            E2RName = Ac.Mui.Localization.GetString("lineStyleName_MediumDashDot"),
                            LineType = ExcelBorderStyle.MediumDashDot,
                            IntenalName = ExcekReaderConstants.BorderStyle_MediumDashDot,
                            Weight = 3
                        },
                        new E2RLineStyle
                        {
                            RevitPatterns = new List<string>
                            {
                                "Dash dot dot"
                            },
                            Name = Ac.Mui.Localization.GetString("lineStyleName_MediumDashDotDot", "Medium DashDotDot Line").Replace("E2R", "").Trim(),
                            E2RName = Ac.Mui.Localization.GetString("lineStyleName_MediumDashDotDot"),
                            LineType = ExcelBorderStyle.MediumDashDotDot,
                            IntenalName = ExcekReaderConstants.BorderStyle_MediumDashDotDot,
                            Weight = 3
                        },
                        new E2RLineStyle
                        {
                            RevitPatterns = new List<string>
                            {
                                "Dash"
                            },
                            Name = Ac.Mui.Localization.GetString("lineStyleName_MediumDashed", "Medium Dashed Line").Replace("E2R", "").Trim(),
                            E2RName = Ac.Mui.Localization.GetString("lineStyleName_MediumDashed"),
                            LineType = ExcelBorderStyle.MediumDashed,
                            IntenalName = ExcekReaderConstants.BorderStyle_MediumDashed,
                            Weight = 3
                        }
                    }
                    orderby x.E2RName
                    select x).ToList();
        }
    }
}
