using System;

namespace Client
{
    /// <summary>
    /// The game-wide event source every system subscribes to and fires through.
    /// </summary>
    public class GameEventManager : GameEventSource
    {
        /// <summary>
        /// How a fired event reaches its listeners; Immediate calls them before FireEvent returns.
        /// </summary>
        public enum Usage
        {
            Immediate
        }

        private static readonly GameEventManager _instance = new GameEventManager();

        public static GameEventManager Instance
        {
            get { return _instance; }
        }

        public void FireEvent(GameEvents eventType, Usage usage = Usage.Immediate)
        {
            FireEvent(new GameEventArgs((int)eventType), usage);
        }

        public void FireEvent(GameEventArgs args, Usage usage = Usage.Immediate)
        {
            _DispatchEvent(args);
        }
    }
}
