/*
 * Stores the settings of a drawn Excel table on a Revit element. They are kept as one XML string
 * under the key Excel2RevitInfo, in a string dictionary field of an extensible storage schema.
 * InitPersistanceForElement builds the record and writes it while keeping other keys already in
 * the element's dictionary. GetExcel2RevitInfoFromElement reads the record back and upgrades
 * records in the older layout through SettingsDataV1. SettingsVersion tells the two layouts apart.
 */
using ObveVex.ElementUtils;
using ObveVex.ElementUtils.StorageClasses;
using ObveVex.Revit.Excel2R.DTOs;
using ObveVex.Revit.Excel2R.Models;
using ObveVex.Revit.Extentions.Utilities;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.ExtensibleStorage;
using System;
using System.Collections.Generic;

namespace ObveVex.Revit.Excel2R.Persistance
{
    public class SettingsData
    {
        /// <summary>
        /// Version written into new records; a stored record with any other version is read as the
        /// older layout.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public const int CurrentSettingsVersion = 2;

        /// <summary>
        /// A record whose XML gives no version keeps -1 and is therefore treated as the older
        /// layout.
        /// </summary>
        int _settingsVersion = -1;

        public int SettingsVersion { get => _settingsVersion; set => _settingsVersion = value; }

        public string ViewName { get; set; }
        public string GroupName { get; set; }

        /// <summary>
        /// -1 until set, meaning no view id.
        /// </summary>
        long _viewId = -1;
        public long ViewId { get => _viewId; set => _viewId = value; }
        public string ExcelFileName { get; set; }
        public string ExcelSheet { get; set; }
        public DateTime DateModified { get; set; }
        public DateTime DateInserted { get; set; }
        public string SelectedFont { get; set; }

        public FontSource TableFontSource { get; set; }

        public List<CustomDictionary> FontsMapping { get; set; }
        public List<CustomDictionary> LinesMapping { get; set; }

        public bool ImportCellFillColoursFromExcel { get; set; }

        public List<ElementIdAndGuid> ViewTableElements { get; set; }


        public SettingsData()
        {
            
        }

        /// <summary>
        /// Stamps CurrentSettingsVersion, so every record built here reads back as the current
        /// layout; a null fill flag becomes false.
        /// </summary>
        public SettingsData(string viewName, string groupName, long viewId, string excelFileName, string excelSheet, DateTime dateModified, DateTime dateInserted, string selectedFont, FontSource tableFontSource, List<CustomDictionary> fontsMapping, List<CustomDictionary> linesMapping, bool? importCellFillColoursFromExcel, List<ElementIdAndGuid> viewTableElements)
        {
            SettingsVersion = CurrentSettingsVersion;
            ViewName = viewName;
            GroupName = groupName;
            ViewId = viewId;
            ExcelFileName = excelFileName;
            ExcelSheet = excelSheet;
            DateModified = dateModified;
            DateInserted = dateInserted;
            SelectedFont = selectedFont;
            TableFontSource = tableFontSource;
            FontsMapping = fontsMapping;
            LinesMapping = linesMapping;
            ImportCellFillColoursFromExcel = importCellFillColoursFromExcel ?? false;
            ViewTableElements = viewTableElements;
        }

        public static void InitPersistanceForElement(Element element, string viewName, string groupName, long viewId, string excelFileName, string excelSheet, DateTime dateModified, DateTime dateInserted, string selectedFont, FontSource tableFontSource, List<CustomDictionary> mappingList, List<CustomDictionary> mappingLinesList, bool? importCellFillColoursFromExcel, List<ElementIdAndGuid> viewTableElements)
        {
            SettingsData d = new SettingsData(viewName, groupName, viewId, excelFileName, excelSheet, dateModified, dateInserted, selectedFont, tableFontSource, mappingList, mappingLinesList, importCellFillColoursFromExcel, viewTableElements);
            d.InitPersistance(element);
        }

        /// <summary>
        /// Reuses the element's existing entity and dictionary when valid, so only the
        /// Excel2RevitInfo key is replaced and other keys survive. Otherwise it starts from a new
        /// entity with an empty dictionary. The schema is created here if it does not yet exist.
        /// </summary>
        void InitPersistance(Element element)
        {
            try
            {
                Schema schema = Excel2RPersistance.GetOrCreateSchema();
                if (schema != null)
                {
                    Entity entity = new Entity(schema);
                    Entity entity2 = element.GetEntity(schema);
                    IDictionary<string, string> dictionary = new Dictionary<string, string>();
                    Field field = schema.GetField(Excel2RPersistance.TablePersistance_FieldName);
                    if (entity2.IsValid())
                    {
                        entity = entity2;
                        dictionary = entity.Get<IDictionary<string, string>>(field);
                    }

                    // Add would throw on an existing key, so an existing entry is overwritten
                    // through the indexer instead.
                    if (dictionary.ContainsKey("Excel2RevitInfo"))
                    {
                        dictionary["Excel2RevitInfo"] = Extentions.Utilities.Serializer.SerializeXml(this);
                    }
                    else
                    {
                        dictionary.Add("Excel2RevitInfo", Extentions.Utilities.Serializer.SerializeXml(this));
                    }

                    entity.Set(field, dictionary);
                    // SetEntity modifies the document, so the caller must have a transaction open;
                    // a failure goes to the caller, which reports that nothing was stored.
                    element.SetEntity(entity);
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Returns null for a null element, a missing schema or entity, a missing key, or XML that
        /// cannot be read; all errors are swallowed. Reading uses GetSchema, so it never creates
        /// the schema.
        /// </summary>
        public static SettingsData GetExcel2RevitInfoFromElement(Element element)
        {
            SettingsData infoPersisted = null;
            try
            {
                if (element != null)
                {
                    Schema schema = Excel2RPersistance.GetSchema();
                    if (schema != null)
                    {
                        Entity entity = element.GetEntity(schema);
                        if (entity != null && entity.IsValid())
                        {
                            IDictionary<string, string> d1 = entity.Get<IDictionary<string, string>>(Excel2RPersistance.TablePersistance_FieldName);
                            try
                            {
                                infoPersisted = ObveVex.Utilities.SerializationUtils.Serializer.DeserializeXml(d1["Excel2RevitInfo"], typeof(SettingsData), true) as SettingsData;
                                // Any version other than 2, e.g. -1 from a record without a
                                // version, makes it parse the same string again as SettingsDataV1
                                // and convert the result. If that cast yields null, the result is
                                // null. If the second parse throws, the first result is returned
                                // unchanged.
                                if (infoPersisted != null && infoPersisted.SettingsVersion != CurrentSettingsVersion)
                                {
                                    infoPersisted = (ObveVex.Utilities.SerializationUtils.Serializer.DeserializeXml(d1["Excel2RevitInfo"], typeof(SettingsDataV1), true) as SettingsDataV1)?.ConvertToNew();
                                }
                            }
                            catch
                            {

                            }
                        }
                    }
                }
            }
            catch
            {

            }

            return infoPersisted;
        }

        /// <summary>
        /// True when the element has a valid entity of the schema. It does not check that the
        /// Excel2RevitInfo key exists or parses. Any error gives false.
        /// </summary>
        public static bool HasExcel2RevitInfo(Element element)
        {
            try
            {
                if (element != null)
                {
                    Schema schema = Excel2RPersistance.GetSchema();
                    if (schema != null)
                    {
                        Entity entity = element.GetEntity(schema);
                        if (entity != null && entity.IsValid())
                        {
                            return true;
                        }
                    }
                }
            }
            catch
            {

            }
            return false;
        }
    }
}
