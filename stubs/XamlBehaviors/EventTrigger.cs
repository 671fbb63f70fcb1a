// Stand-in for Microsoft.Xaml.Behaviors.EventTrigger: the XAML that uses it names an event and gives it no
// actions, so it only holds the event's name and attaches to nothing.
namespace Microsoft.Xaml.Behaviors
{
    /// <summary>A trigger on the element's event named by EventName.</summary>
    public class EventTrigger
    {
        /// <summary>Gets or sets the name of the element's event.</summary>
        public string EventName { get; set; }
    }
}
