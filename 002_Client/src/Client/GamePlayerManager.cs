/*
 * Registers itself as the PlayerManager singleton when it is constructed.
 */
using Metadata;

using Client.Character;

namespace Client
{
    [Lua.Wrappable]
    public class GamePlayerManager : PlayerManager
    {
        public GamePlayerManager()
        {
            PlayerManager.Instance = this;
        }
    }
}
