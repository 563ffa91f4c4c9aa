/*
 * Simple UI state hooks: enter and exit see the neighbouring state, tick takes elapsed time.
 */
using Unique;

namespace Client.UI
{
    public interface ISmipleState
    {
        void _OnEnter(ISmipleState lastState);
        void _OnExit(ISmipleState nextState);
        void _DoTick(float deltaTime);
    }
}
