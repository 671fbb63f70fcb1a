/*
 * Prism publish/subscribe event that carries a selected Excel sheet payload of any type.
 */
using Prism.Events;

namespace ObveVex.Revit.Excel2R.UI.Events
{
    public class ExcelSheetSelected<T> : PubSubEvent<T> { }
}
