/*
 * Registers itself as the PalletManager singleton when it is constructed.
 */
using Metadata;

using Client.Character;

namespace Client
{
    public class GamePalletManager : PalletManager
    {
        public GamePalletManager()
        {
            PalletManager.Instance = this;
        }
    }
}
