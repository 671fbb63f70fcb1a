/*
 * Pairs a Revit view with its saved Excel table settings; Name is empty when no view is set.
 */
using ObveVex.Revit.Excel2R.Persistance;
using Autodesk.Revit.DB;

namespace ObveVex.Revit.Excel2R.Models
{
    public class ViewAndSettings
    {
        public View V { get; set; }
        public string Name => V?.Name ?? "";
        public SettingsData Settings { get; set; }
    }
}
