// Stand-in for Prism's EventBase (Prism.Events): the list of subscribers an event calls.
using System;
using System.Collections.Generic;

namespace Prism.Events
{
    /// <summary>Holds the subscribers of one event and calls them in subscription order.</summary>
    public abstract class EventBase
    {
        private readonly List<Delegate> _subscribers = new List<Delegate>();

        /// <summary>Adds a subscriber.</summary>
        protected void InternalSubscribe(Delegate action)
        {
            _subscribers.Add(action);
        }

        /// <summary>Calls the subscribers there are when it starts, on the publishing thread.</summary>
        protected void InternalPublish(Action<Delegate> invoke)
        {
            foreach (var subscriber in _subscribers.ToArray())
            {
                invoke(subscriber);
            }
        }
    }
}
