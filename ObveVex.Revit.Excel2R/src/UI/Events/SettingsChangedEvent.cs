/*
 * Prism event that broadcasts a SettingsData object to its subscribers, such as the styles view
 * model.
 */
using ObveVex.Revit.Excel2R.Persistance;
using Prism.Events;

namespace ObveVex.Revit.Excel2R.UI.Events
{
    public class SettingsChangedEvent : PubSubEvent<SettingsData> { }
}
