using System.Collections.Generic;
using SolvoRio.Common.Event;

namespace SolvoRio.Com.Common
{
    /// <summary>
    /// Hands every event fired through it to each registered listener.
    /// </summary>
    public class EventManager : IEventListener
    {
        private readonly List<IEventListener> _listeners = new List<IEventListener>();

        public event nsEventHandler eventHandler;

        public void AddListener(IEventListener listener)
        {
            if (!_listeners.Contains(listener)) _listeners.Add(listener);
        }

        public void RemoveListener(IEventListener listener)
        {
            _listeners.Remove(listener);
        }

        /// <summary>
        /// A listener may remove itself while it handles the event.
        /// </summary>
        public void FireEvent(object sender, EventParam eventArgs)
        {
            foreach (IEventListener listener in _listeners.ToArray())
            {
                listener.PerformEvent(sender, eventArgs);
            }
        }

        public void PerformEvent(object sender, EventParam e)
        {
            if (eventHandler != null)
                eventHandler(sender, e);
        }
    }
}
