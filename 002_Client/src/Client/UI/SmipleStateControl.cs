/*
 * Holds one current ISmipleState and switches it. The old state gets _OnExit with the new one,
 * then the new state gets _OnEnter with the old one; either may be null.
 */
namespace Client.UI
{
    public class SmipleStateControl
    {
        private ISmipleState _curState;
        public SmipleStateControl()
        {
        }

        public void ChangeCurrentState(ISmipleState nextState)
        {
            if (_curState != null)
            {
                _curState._OnExit(nextState);
            }
            var beforeState = _curState;
            _curState = nextState;
            if (nextState != null)
            {
                nextState._OnEnter(beforeState);
            }
        }

        public virtual void Tick(float deltaTime)
        {
            // Forwards to the current state, so a state must be set first.
            _curState._DoTick(deltaTime);
        }

        public ISmipleState CurState { get { return _curState; } }

    }
}
