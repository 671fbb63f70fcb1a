/*
 * Turns the stored Excel link settings of drafting and legend views into view models, each tagged
 * with a state describing its linked workbook. Provide first calls CollectAllViewAndSettings,
 * which merges the results of both injected providers for the document held in the container.
 * DefineState then compares each entry's file against its saved timestamp, and the list is sorted
 * by name last.
 */
using ObveVex.Common.ValueProviders.Interfaces;
using Autodesk.Revit.DB;
using System.Collections.Generic;
using System.Linq;
using ObveVex.ElementExtentions;
using ObveVex.Revit.Excel2R.Models;
using ObveVex.Utilities.Comparers;
using ObveVex.Utilities;
using ObveVex.Revit.Excel2R.UI.ViewModel.Update;

namespace ObveVex.Revit.Excel2R.Providers.Views
{
    public class ViewAndSettingsViewModelsProvider : IProvider<List<ViewAndSettingsViewModel>>
    {
        private DocumentContainer _docH;
        private IValueProvider<Document, List<ViewAndSettings>> _draftingViewsAndSettingsProvider;
        private IValueProvider<Document, List<ViewAndSettings>> _legendViewsAndSettingsProvider;

        public ViewAndSettingsViewModelsProvider(DocumentContainer docH, IValueProvider<Document, List<ViewAndSettings>> viewsAndSettingsProvider, IValueProvider<Document, List<ViewAndSettings>> legendViewsAndSettingsProvider)
        {
            _docH = docH;
            _draftingViewsAndSettingsProvider = viewsAndSettingsProvider;
            _legendViewsAndSettingsProvider = legendViewsAndSettingsProvider;
        }

        public List<ViewAndSettingsViewModel> Provide()
        {
            List<ViewAndSettingsViewModel> viewAndSettingsViewModels = new List<ViewAndSettingsViewModel>();

            List<ViewAndSettings> viewAndSettings = CollectAllViewAndSettings();
            if (!CollectionUtils.IsNullOrEmptyIList(viewAndSettings))
            {
                foreach (var v in viewAndSettings)
                {
                    viewAndSettingsViewModels.Add(new ViewAndSettingsViewModel()
                    {
                        ViewAndSettings = v,
                        ViewState = DefineState(v)
                    });
                }
            }

            // Sorting happens after the merge, so drafting and legend views are interleaved by
            // Name rather than grouped by provider.
            viewAndSettingsViewModels = viewAndSettingsViewModels.OrderBy(x => x.ViewAndSettings.Name, new AlphanumComparatorFast<string>(false)).ToList();

            return viewAndSettingsViewModels;
        }

        /// <summary>
        /// The existence check comes first so the last write time is read only for a file that is
        /// present. For example, an existing file whose write time differs from the stored
        /// DateModified yields FileModified, and an exact match yields Ok.
        /// </summary>
        private ViewState DefineState(ViewAndSettings v)
        {
            if (!InputOutputUtilities.FileExists(v.Settings.ExcelFileName))
                return ViewState.FileNotFound;

            if (InputOutputUtilities.GetLastWriteTime(v.Settings.ExcelFileName) != v.Settings.DateModified)
                return ViewState.FileModified;

            return ViewState.Ok;
        }


        private List<ViewAndSettings> CollectAllViewAndSettings()
        {
            List<ViewAndSettings> viewAndSettings1 = new List<ViewAndSettings>();

            List<ViewAndSettings> viewAndSettings = _draftingViewsAndSettingsProvider.Provide(_docH.Doc);
            // Entries without settings are dropped here because DefineState reads
            // v.Settings.ExcelFileName with no null check. The null-conditional call also
            // tolerates a provider that returns no list.
            viewAndSettings?.RemoveAll(x => x.Settings == null);
            if (!CollectionUtils.IsNullOrEmptyIList(viewAndSettings))
                viewAndSettings1.AddRange(viewAndSettings);

            List<ViewAndSettings> legendsV = _legendViewsAndSettingsProvider.Provide(_docH.Doc);
            legendsV?.RemoveAll(x => x.Settings == null);
            if (!CollectionUtils.IsNullOrEmptyIList(legendsV))
                viewAndSettings1.AddRange(legendsV);

            return viewAndSettings1;
        }
    }
}
