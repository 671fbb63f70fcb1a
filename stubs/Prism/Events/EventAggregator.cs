// Stand-in for Prism's EventAggregator (Prism.Events): one event instance per type, kept in memory.
using System;
using System.Collections.Generic;

namespace Prism.Events
{
    /// <summary>Keeps one instance of each event type for the lifetime of the aggregator.</summary>
    public class EventAggregator : IEventAggregator
    {
        private readonly Dictionary<Type, EventBase> _events = new Dictionary<Type, EventBase>();

        /// <inheritdoc />
        public TEventType GetEvent<TEventType>() where TEventType : EventBase, new()
        {
            if (!_events.TryGetValue(typeof(TEventType), out var existing))
            {
                existing = new TEventType();
                _events[typeof(TEventType)] = existing;
            }

            return (TEventType)existing;
        }
    }
}
