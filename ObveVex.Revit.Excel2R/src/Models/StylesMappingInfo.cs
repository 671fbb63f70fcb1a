/*
 * Holds the chosen Excel-to-Revit mappings as ordered pairs: fonts to text types and borders to
 * line styles. It also holds the selected font family and where table fonts come from.
 */
using ObveVex.Revit.ExcelReader.Models;
using ObveVex.Revit.ExcelReader.Style;
using System;
using System.Collections.Generic;
using System.Drawing;

namespace ObveVex.Revit.Excel2R.Models
{
    public class StylesMappingInfo
    {
        /// <summary>
        /// Both lists start empty, so callers can add pairs without checking for null.
        /// </summary>
        public List<Tuple<FontStyleExcel, E2RFont>> FontsMapping { get; set; } = new List<Tuple<FontStyleExcel, E2RFont>>();
        public List<Tuple<ExcelBorderStyle, E2RLineStyle>> LinesMapping { get; set; } = new List<Tuple<ExcelBorderStyle, E2RLineStyle>>();

        public FontFamily SelectedFont;
        public FontSource TableFontSource;
    }
}
