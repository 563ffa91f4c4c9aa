/*
 * Event subclass with no data of its own, built with base value 0.
 */
using Unique.FSM;

namespace Unique.PathGuide.FSM {
    public class ChangeCurGuidePointEvent : Event {
        public ChangeCurGuidePointEvent() : base(0) {
        }
    }
}
