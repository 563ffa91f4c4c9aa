using System;
using System.Collections.Generic;

namespace Client
{
    /// <summary>
    /// Keeps the listeners of each game event type and calls them, in the order they subscribed,
    /// when an event of that type is fired.
    /// </summary>
    public class GameEventSource
    {
        public delegate void EventHandlerDelegate(GameEventArgs args);

        private readonly Dictionary<Int32, EventHandlerDelegate> _handlers = new Dictionary<Int32, EventHandlerDelegate>();

        public void SubscribeEvent(GameEvents eventType, EventHandlerDelegate handler)
        {
            EventHandlerDelegate current;
            _handlers.TryGetValue((int)eventType, out current);
            _handlers[(int)eventType] = current + handler;
        }

        public void UnsubscribeEvent(GameEvents eventType, EventHandlerDelegate handler)
        {
            EventHandlerDelegate current;
            if (_handlers.TryGetValue((int)eventType, out current))
            {
                current -= handler;
                if (current == null)
                    _handlers.Remove((int)eventType);
                else
                    _handlers[(int)eventType] = current;
            }
        }

        /// <summary>
        /// Calls the listeners of the event's type; a listener that (un)subscribes while being
        /// called changes the next fire, not this one.
        /// </summary>
        protected void _DispatchEvent(GameEventArgs args)
        {
            EventHandlerDelegate handler;
            if (_handlers.TryGetValue(args.eventType, out handler))
                handler(args);
        }
    }
}
