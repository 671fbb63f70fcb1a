// Stand-in for Microsoft.Xaml.Behaviors.TriggerCollection: the triggers XAML adds to an element.
using System.Collections.ObjectModel;

namespace Microsoft.Xaml.Behaviors
{
    /// <summary>The triggers of one element.</summary>
    public class TriggerCollection : Collection<EventTrigger>
    {
        internal TriggerCollection()
        {
        }
    }
}
