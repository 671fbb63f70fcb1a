// Stand-in for Prism's IEventAggregator (Prism.Events): hands out one event instance per event type.
namespace Prism.Events
{
    /// <summary>Gives access to the events that view models publish and subscribe to.</summary>
    public interface IEventAggregator
    {
        /// <summary>Returns the single instance of the event type, made on first request.</summary>
        TEventType GetEvent<TEventType>() where TEventType : EventBase, new();
    }
}
