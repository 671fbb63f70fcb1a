// Stand-in for Prism's PubSubEvent and PubSubEvent<TPayload> (Prism.Events): synchronous publish.
using System;

namespace Prism.Events
{
    /// <summary>An event without payload.</summary>
    public class PubSubEvent : EventBase
    {
        /// <summary>Calls the action on every publish.</summary>
        public void Subscribe(Action action)
        {
            InternalSubscribe(action);
        }

        /// <summary>Calls every subscriber.</summary>
        public void Publish()
        {
            InternalPublish(d => ((Action)d)());
        }
    }

    /// <summary>An event that carries a payload to its subscribers.</summary>
    public class PubSubEvent<TPayload> : EventBase
    {
        /// <summary>Calls the action with the payload on every publish.</summary>
        public void Subscribe(Action<TPayload> action)
        {
            InternalSubscribe(action);
        }

        /// <summary>Calls every subscriber with the payload.</summary>
        public void Publish(TPayload payload)
        {
            InternalPublish(d => ((Action<TPayload>)d)(payload));
        }
    }
}
