/*
 * Pairs an Excel border style with a Revit line style element, its weight and its pattern names.
 * NameInRevit shows a localized create-new caption while no element is set, and ToString returns
 * IntenalName.
 */
using ObveVex.Revit.ExcelReader.Style;
using Autodesk.Revit.DB;
using System.Collections.Generic;

namespace ObveVex.Revit.Excel2R.Models
{
    public class E2RLineStyle
    {
        public ExcelBorderStyle LineType { get; set;}
        public string Name { get; set; }
        public string E2RName { get; set; }

        public string IntenalName { get; set; }
        public int Weight { get; set; }
        public string NameInRevit => StyleElement?.Name ?? (Ac.Mui.Localization.GetString("combo_CreateNewLine"));
        public ElementId StyleElementId { get; set; }
        public Element StyleElement { get; set; }
        public List<string> RevitPatterns { get; set;}

        public override string ToString()
        {
            return IntenalName;
        }
    }
}
