using Unique.FSM;

namespace Unique.PathGuide.FSM
{
    /// <summary>
    /// The guide's show/hide cycle: disabled until told to show; a shown guide ticks for its show
    /// time then hides, a hidden one shows again after its hide time (a time of 0 or less lasts
    /// until the next event). A new current point or a changed path shows the guide afresh.
    /// </summary>
    public class PathGuiderFSM
    {
        private enum State { Disabled, Shown, Hidden }

        private readonly IPathGuider _guider;
        private State _state;
        private float _stateTime, _showTime, _hideTime;

        public PathGuiderFSM(IPathGuider guider)
        {
            _guider = guider;
        }

        public void Reset()
        {
            _Enter(State.Disabled, 0f);
        }

        public void Stop()
        {
            _Enter(State.Disabled, 0f);
        }

        public void Input(Event evt)
        {
            switch ((GuiderEventType)evt.ID)
            {
                case GuiderEventType.ShowGuider:
                    _showTime = ((ShowGuiderEvent)evt).showTime;
                    _Enter(State.Shown, _showTime);
                    break;
                case GuiderEventType.HideGuider:
                    _hideTime = ((HideGuierEvent)evt).hideTime;
                    _Enter(State.Hidden, _hideTime);
                    break;
                case GuiderEventType.DisableGuider:
                    _Enter(State.Disabled, 0f);
                    break;
                default:
                    if (_state == State.Shown)
                    {
                        _guider.ExitShowTickState();
                        _guider.EnterShowTickState();
                    }
                    break;
            }
        }

        public void Tick(float deltaTime)
        {
            if (_state == State.Disabled || _stateTime <= 0f)
            {
                return;
            }
            _stateTime -= deltaTime;
            if (_stateTime <= 0f)
            {
                if (_state == State.Shown)
                {
                    _Enter(State.Hidden, _hideTime);
                }
                else
                {
                    _Enter(State.Shown, _showTime);
                }
            }
        }

        private void _Enter(State state, float time)
        {
            if (_state == State.Shown)
            {
                _guider.ExitShowTickState();
            }
            _state = state;
            _stateTime = time;
            if (_state == State.Shown)
            {
                _guider.EnterShowTickState();
            }
        }
    }
}
