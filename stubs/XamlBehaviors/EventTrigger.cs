// Stand-in for Microsoft.Xaml.Behaviors.EventTrigger: fires on the named event of its element.
using System;
using System.Reflection;

namespace Microsoft.Xaml.Behaviors
{
    /// <summary>Runs its actions when the element raises the event named by EventName.</summary>
    public class EventTrigger : TriggerBase
    {
        private EventInfo _event;
        private Delegate _handler;

        /// <summary>Gets or sets the name of the element's event.</summary>
        public string EventName { get; set; }

        /// <inheritdoc />
        protected override void OnAttached()
        {
            _event = AssociatedObject.GetType().GetEvent(EventName)
                ?? throw new ArgumentException($"The element has no event named '{EventName}'.");
            var onEvent = typeof(EventTrigger).GetMethod(nameof(OnEvent), BindingFlags.Instance | BindingFlags.NonPublic);
            _handler = Delegate.CreateDelegate(_event.EventHandlerType, this, onEvent);
            _event.AddEventHandler(AssociatedObject, _handler);
        }

        /// <inheritdoc />
        protected override void OnDetaching()
        {
            _event?.RemoveEventHandler(AssociatedObject, _handler);
            _event = null;
        }

        private void OnEvent(object sender, EventArgs eventArgs)
        {
            InvokeActions(eventArgs);
        }
    }
}
