/*
 * Event subclass with no data of its own, built with base value 3.
 */
using Unique.FSM;

namespace Unique.PathGuide.FSM {
    public class DisableGuiderEvent : Event {
        public DisableGuiderEvent() : base(3) {
        }
    }
}
