/*
 * Reads settings stored in the older layout, where ids, dates and the mapping flag were strings,
 * and converts them to a current SettingsData. Its XmlRoot names SettingsData, so the same stored
 * XML can be parsed as either class.
 */
namespace ObveVex.Revit.Excel2R.Persistance
{
    using ObveVex.ElementUtils.StorageClasses;
    using ObveVex.Revit.Excel2R.DTOs;
    using ObveVex.Revit.Excel2R.Models;
    using System;
    using System.Collections.Generic;
    using System.Xml.Serialization;

    [System.Xml.Serialization.XmlRoot("SettingsData")]
    public class SettingsDataV1
    {
        public string viewName = String.Empty;
        public string groupName = String.Empty;
        
        /// <summary>
        /// Stored as text and parsed as an int on conversion, so an id beyond the int range also
        /// becomes -1.
        /// </summary>
        public string viewId = String.Empty;
        
        public string excelFileName = String.Empty;
        public string excelSheet = String.Empty;
        /// <summary>
        /// These are parsed with DateTime.TryParse, which uses the current culture, so how the
        /// stored text is read depends on that culture.
        /// </summary>
        public string dateModified = String.Empty;
        public string dateInserted = String.Empty;
        public string selectedFont = String.Empty;
        public string mapping = string.Empty;

        public List<CustomDictionary> mappingList;
        public List<CustomDictionary> mappingLinesList;
        public bool ImportCellFillColoursFromExcel;

        public List<ElementIdAndGuid> ViewTableElements { get; set; }

        public SettingsDataV1() { }

        /// <summary>
        /// Returns a record stamped with the current version, so it is not upgraded again on the
        /// next read.
        /// </summary>
        internal SettingsData ConvertToNew()
        {
            SettingsData settingNew=new SettingsData();
            settingNew.SettingsVersion = SettingsData.CurrentSettingsVersion;

            settingNew.ViewName = this.viewName;
            settingNew.GroupName = this.groupName;
            int intViewId = -1;
            // A non-numeric or empty id gives -1; TryParse itself would leave 0.
            if (!int.TryParse(this.viewId, out intViewId)) intViewId = -1;
            settingNew.ViewId = intViewId;
            settingNew.ExcelFileName = this.excelFileName;
            settingNew.ExcelSheet = this.excelSheet;
            // An empty or malformed date is left at its default rather than losing the other
            // settings.
            DateTime.TryParse(this.dateModified, out var dateModified);
            DateTime.TryParse(this.dateInserted, out var dateInserted);
            settingNew.DateModified = dateModified;
            settingNew.DateInserted = dateInserted;
            settingNew.SelectedFont = this.selectedFont;
            // The source is Mapping when the text parses as true in any letter case. Otherwise it
            // is Revit when a font name is set. If neither holds, TableFontSource keeps its
            // default value.
            bool isMapping = false;
            bool.TryParse(this.mapping, out isMapping);
            if (isMapping)
            {
                settingNew.TableFontSource = FontSource.Mapping;
            }
            else if(!string.IsNullOrWhiteSpace(this.selectedFont))
            {
                settingNew.TableFontSource = FontSource.Revit;
            }
            settingNew.FontsMapping = this.mappingList;
            settingNew.LinesMapping = this.mappingLinesList;
            settingNew.ImportCellFillColoursFromExcel = this.ImportCellFillColoursFromExcel;
            settingNew.ViewTableElements = this.ViewTableElements;

            return settingNew;
        }
    }
}
