/*
 * Bundles a target view and its settings with the parsed sheets whose styles are to be mapped.
 */
using ObveVex.Revit.Excel2R.Models.SheetAnalyzer;
using System.Collections.Generic;

namespace ObveVex.Revit.Excel2R.Models
{
    public class StylesMappingCalculationInfo
    {
        public ViewAndSettings V { get; set; }
        public List<ESheetInfo> SheetInfos{ get; set; }
    }
}
