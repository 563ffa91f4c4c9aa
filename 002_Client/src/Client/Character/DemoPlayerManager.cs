/*
 * Holds the one shared DemoPlayer. GetDemoPlayer creates it on first request, Tick forwards frame
 * updates to it once it exists, and Dispose destroys it if it was ever created.
 */
using System;
using Unique;

namespace Client.Character
{
    [Lua.Wrappable]
    public class DemoPlayerManager : IDisposable, ITickable
    {
        public static readonly DemoPlayerManager Instance = new DemoPlayerManager();
        private DemoPlayer _demoPlayer;

        public DemoPlayer GetDemoPlayer()
        {
            if (_demoPlayer == null)
            {
                _demoPlayer = new DemoPlayer();
            }

            return _demoPlayer;
        }

        public void Tick(float deltaTime)
        {
            if (_demoPlayer != null)
            {
                _demoPlayer.Tick(deltaTime);
            }
        }

        public void Dispose()
        {
            if (_demoPlayer != null)
            {
                _demoPlayer.Destroy();
            }
        }
    }
}
