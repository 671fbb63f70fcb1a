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
            lock (_subscribers)
            {
                _subscribers.Add(action);
            }
        }

        /// <summary>Calls every subscriber on the publishing thread.</summary>
        protected void InternalPublish(Action<Delegate> invoke)
        {
            Delegate[] subscribers;
            lock (_subscribers)
            {
                subscribers = _subscribers.ToArray();
            }

            foreach (var subscriber in subscribers)
            {
                invoke(subscriber);
            }
        }
    }
}
