/*
 * Pairs an Excel font style with the Revit text note type that will render it, plus the measured
 * size info for that type. NameInRevit shows a localized create-new caption while no text type is
 * assigned.
 */
using ObveVex.Revit.ExcelReader.Models;
using Autodesk.Revit.DB;

namespace ObveVex.Revit.Excel2R.Models
{
    public class E2RFont
    {
        public FontStyleExcel ExcelFontStyle { get; set; }
        public string GeneratedName { get; set; }
        public string NameInRevit => FontElement?.Name ?? (Ac.Mui.Localization.GetString("combo_CreateNew"));
        public ElementId FontElementId { get; set; }
        public TextNoteType FontElement { get; set; }
        public E2RFontRevitSizeInfo RevitSizeInfo { get; set; }

        public E2RFont()
        {}
    }

    public class E2RFontRevitSizeInfo
    {
        public double RevitSize { get; set; }
        public double OneLineH { get; set; } 
        public double TopPadding { get; set; }
    }
}
