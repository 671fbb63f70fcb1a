/*
 * Draws one Excel sheet into a Revit view by asking three providers, for lines, fill regions and
 * text notes, to create elements. It then records on the view what was drawn and which styles were
 * used. The providers run in that order, and each call is followed by a check for a user cancel on
 * the shared progress window. The created elements' ids, the font and line mappings and the source
 * sheet details are stored on the view through SettingsData, so a later update can find and
 * replace them. That storage changes the document, so a Revit transaction must be open around
 * Provide.
 */
using ObveVex.ElementExtentions;
using ObveVex.Revit.Excel2R.DTOs;
using ObveVex.Revit.Excel2R.Models.SheetAnalyzer;
using ObveVex.Revit.Excel2R.Persistance;
using ObveVex.Revit.Extentions.Utilities;
using ObveVex.Utilities;
using System;
using System.Collections.Generic;
using ObveVex.Utilities.AppDomainUtils;
using Autodesk.Revit.DB;

namespace ObveVex.Revit.Excel2R.Models.TableBuilders
{
    using ObveVex.Common.ValueProviders.Interfaces;

    public class TableBuilder: ITableBuilder
    {
        private DocumentContainer _docH;
        private IValueProvider<TableDrawSettings, List<Element>> _linesProvider;
        private IValueProvider<TableDrawSettings, List<Element>> _fillRegionsProvider;
        private IValueProvider<TableDrawSettings, List<Element>> _textNotesProvider;

        /// <summary>
        /// When false, Provide leaves the progress window open and the caller must hide it.
        /// </summary>
        bool _hideProgressOnFinish = true;

        public TableBuilder(DocumentContainer docH,
                              bool hideProgressOnFinish,
                              IValueProvider<TableDrawSettings, List<Element>> linesProvider,
                              IValueProvider<TableDrawSettings, List<Element>> fillRegionsProvider,
                              IValueProvider<TableDrawSettings, List<Element>> textNotesProvider)
        {
            _docH = docH;
            _hideProgressOnFinish = hideProgressOnFinish;
            _linesProvider = linesProvider;
            _fillRegionsProvider = fillRegionsProvider;
            _textNotesProvider = textNotesProvider;
        }

        /// <summary>
        /// Returns true only when at least one element was created and the settings were stored. It
        /// returns false on a cancel or when no provider produced any element. Errors from storing
        /// the settings are not caught here.
        /// </summary>
        public bool Provide(TableDrawSettings tableDrawSettings)
        {
            bool result = false;
            // Opens progress only if no caller has done so; a caller that already showed the
            // window keeps its own status text.
            if (!ProgressUtilities.IsShown())
            {
                ProgressUtilities.ShowProgress(ConfigAppDomain.GetComponentDisplayName(), true, true);
                ProgressUtilities.SetStatus(string.Format(Ac.Mui.Localization.GetString("messageDrawingExcelSheet"), tableDrawSettings.SheetInfo.Sheet.Name));
            }
            // Resets the view scale to 1 before any provider runs; this also modifies the document
            // and needs the open transaction.
            tableDrawSettings.V.V.Scale = 1;

            var sheetInfo = tableDrawSettings.SheetInfo;
            var stylesMapping = tableDrawSettings.StylesMapping;
            var view = tableDrawSettings.V.V;

            // Gathers every created element so that all their ids can be stored together in one
            // record.
            List<Element> yetToCommitElements = new List<Element>();
            var lines = _linesProvider.Provide(tableDrawSettings);
            // A cancel returns at once; elements already created are not removed here.
            if (ProgressUtilities.WasTerminatedByUser())
            {
                return false;
            }

            if (lines != null)
                yetToCommitElements.AddRange(lines);

            // Fill regions are drawn only on request; the flag is saved too, so an update repeats
            // the choice.
            if (tableDrawSettings.FillRegions)
            {
                var fillRegions = _fillRegionsProvider.Provide(tableDrawSettings);
                if (ProgressUtilities.WasTerminatedByUser())
                {
                    return false;
                }                if (fillRegions != null)
                    yetToCommitElements.AddRange(fillRegions);
            }

            var textNotes = _textNotesProvider.Provide(tableDrawSettings);
            if (ProgressUtilities.WasTerminatedByUser())
            {
                return false;
            }            if (textNotes != null)
                yetToCommitElements.AddRange(textNotes);
                
            // Nothing is persisted when no element was created, and result stays false.
            if (!CollectionUtils.IsNullOrEmptyIList(yetToCommitElements))
            {
                var yetToCommitIds = ObveVex.ElementUtils.StorageClasses.ElementIdAndGuid.ConvertList(yetToCommitElements);

                // Each font pair becomes a string key/value: the Excel font caption and the text
                // type id as text, e.g. "12345" for element id 12345.
                List<CustomDictionary> textsMapping = new List<CustomDictionary>();
                foreach (var item in stylesMapping.FontsMapping)
                {
                    CustomDictionary d = new CustomDictionary();
                    d.Key = item.Item1.FontCaption;
                    d.Value = item.Item2.FontElementId.IntOrLong().ToString();
                    textsMapping.Add(d);
                }
                List<CustomDictionary> linesMapping = new List<CustomDictionary>();
                foreach (var item in stylesMapping.LinesMapping)
                {
                    CustomDictionary d = new CustomDictionary();
                    // Border keys come from ExcelBorderStyle.ToString(), so any reader must build
                    // its keys the same way.
                    d.Key = item.Item1.ToString();
                    d.Value = item.Item2.StyleElementId.IntOrLong().ToString();
                    linesMapping.Add(d);
                }

                // The view name is passed as both view and group name. The dates record the
                // sheet's last modification and the time of drawing. The record is written to the
                // view's extensible storage, and a failure throws.
                SettingsData.InitPersistanceForElement(view,
                                             view.Name,
                                             view.Name,
                                             view.Id.IntOrLong(),
                                             sheetInfo.Sheet.Uri,
                                             sheetInfo.Sheet.Name,
                                             sheetInfo.LastModificationDate,
                                             DateTime.Now,
                                             stylesMapping.SelectedFont?.Name,
                                             stylesMapping.TableFontSource,
                                             textsMapping,
                                             linesMapping,
                                             tableDrawSettings.FillRegions,
                                             yetToCommitIds);

                result = true;
            }
            // Reached only on a normal finish; a cancel returns earlier and leaves the window
            // shown.
            if (_hideProgressOnFinish)
            {
                ProgressUtilities.Hide();
            }
            return result;
        }
    }

    /// <summary>
    /// Input for one drawing pass: the target view with its settings, the parsed sheet, the style
    /// mappings and the fill flag; Lp starts at XYZ.Zero.
    /// </summary>
    public class TableDrawSettings
    {
        public ViewAndSettings V { get; set; }
        public ESheetInfo SheetInfo { get; set; }
        public StylesMappingInfo StylesMapping { get; set; }

        public bool FillRegions { get; set; }
        public XYZ Lp { get; set; } = XYZ.Zero;
    }
}
