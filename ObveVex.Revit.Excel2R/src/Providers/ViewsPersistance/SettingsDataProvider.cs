/*
 * Adapts SettingsData.GetExcel2RevitInfoFromElement to the value-provider interface, so settings
 * can be read from any element, views included.
 */
using ObveVex.Common.ValueProviders.Interfaces;
using Autodesk.Revit.DB;
using ObveVex.Revit.Excel2R.Persistance;

namespace ObveVex.Revit.Excel2R.Providers.ViewsPersistance
{
    public class SettingsDataProvider : IValueProvider<Element, SettingsData>
    {
        public SettingsData Provide(Element view)
        {
            return SettingsData.GetExcel2RevitInfoFromElement(view);
        }
    }
}
