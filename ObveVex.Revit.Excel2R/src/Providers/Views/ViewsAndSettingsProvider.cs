/*
 * Pairs each view returned by ViewsProvider with the settings data that ViewSettingsProvider reads
 * from it, keeping the views' order. Settings are stored as returned, so an entry may carry null
 * settings, which ViewAndSettingsViewModelsProvider removes afterwards. Both providers are public
 * settable properties and can be replaced after construction.
 */
using ObveVex.Common.ValueProviders.Interfaces;
using Autodesk.Revit.DB;
using System.Collections.Generic;
using ObveVex.Revit.Excel2R.Models;
using ObveVex.Revit.Excel2R.Persistance;

namespace ObveVex.Revit.Excel2R.Providers.Views
{
    public class ViewsAndSettingsProvider : IValueProvider<Document, List<ViewAndSettings>>
    {
        public IValueProvider<Document, List<View>> ViewsProvider { get; set; }

        public IValueProvider<Element, SettingsData> ViewSettingsProvider { get; set; }

        public ViewsAndSettingsProvider(IValueProvider<Document, List<View>> viewsProvider, IValueProvider<Element, SettingsData> viewSettingsProvider)
        {
            ViewsProvider = viewsProvider;
            ViewSettingsProvider = viewSettingsProvider;
        }

        public List<ViewAndSettings> Provide(Document item)
        {
            List<ViewAndSettings> viewsAndSettings = new List<ViewAndSettings>();

            ViewsProvider.Provide(item).ForEach(v => {
                viewsAndSettings.Add(new ViewAndSettings
                {
                    V = v,
                    Settings = ViewSettingsProvider.Provide(v)
                });
            });

            return viewsAndSettings;
        }
    }
}
