/*
 * Event subclass built with base value 2 that also stores the given float in hideTime.
 */
using Unique.FSM;

namespace Unique.PathGuide.FSM {
    public class HideGuierEvent : Event {
        public float hideTime;
        public HideGuierEvent(float hidetime) : base(2) {
            hideTime = hidetime;
        }
    }
}
