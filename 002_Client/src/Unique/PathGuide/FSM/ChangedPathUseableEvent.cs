/*
 * Event subclass with no data of its own, built with base value 4.
 */
using Unique.FSM;

namespace Unique.PathGuide.FSM {
    public class ChangedPathUseableEvent : Event {
        public ChangedPathUseableEvent() : base(4) {
        }
    }
}
