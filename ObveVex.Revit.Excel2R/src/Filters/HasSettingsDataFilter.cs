/*
 * Filters elements by whether the injected provider yields settings data for them; Reset does
 * nothing, so the filter keeps no state between calls.
 */
using ObveVex.Common.Filtering.Interfaces;
using ObveVex.Common.ValueProviders.Interfaces;
using ObveVex.Revit.Excel2R.Persistance;
using Autodesk.Revit.DB;

namespace ObveVex.Revit.Excel2R.Filters
{
    public class HasSettingsDataFilter : IFilter<Element>
    {
        public IValueProvider<Element, SettingsData> ViewSettingsProvider { get; set; }
        public string Name { get; set; } = "View belongs to Excel2R";
        public string Guid { get; set; } = "0DD9CF30-7B34-4D82-9C89-D58BB698E5C8";

        public HasSettingsDataFilter(IValueProvider<Element, SettingsData> viewSettingsProvider)
        {
            ViewSettingsProvider = viewSettingsProvider;
        }

        public bool Belongs(Element element)
        {
            // An element belongs exactly when Provide returns a non-null SettingsData for it.
            return ViewSettingsProvider.Provide(element) != null;
        }

        public void Reset()
        {
        }
    }
}
