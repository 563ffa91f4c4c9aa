/*
 * Registers itself as the NPCManager singleton when it is constructed.
 */
using Metadata;

using Client.Character;

namespace Client
{
    public class GameNPCManager : NPCManager
    {
        public GameNPCManager()
        {
            NPCManager.Instance = this;
        }
    }
}
