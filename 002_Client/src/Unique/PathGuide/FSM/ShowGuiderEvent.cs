/*
 * Event subclass built with base value 1 that also stores the given float in showTime.
 */
using Unique.FSM;

namespace Unique.PathGuide.FSM {
    public class ShowGuiderEvent : Event {
        public float showTime;
        public ShowGuiderEvent(float showtime) : base(1) {
            showTime = showtime;
        }
    }
}
