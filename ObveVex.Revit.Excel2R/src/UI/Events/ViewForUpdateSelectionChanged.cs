/*
 * Prism event with no payload, so publishing it only notifies the subscribers.
 */
using Prism.Events;

namespace ObveVex.Revit.Excel2R.UI.Events
{
    public class ViewForUpdateSelectionChanged : PubSubEvent { }
}
