/*
 * Registers itself as the PetManager singleton when it is constructed.
 */
using Metadata;

using Client.Character;

namespace Client
{
    public class GamePetManager : PetManager
    {
        public GamePetManager()
        {
            PetManager.Instance = this;
        }
    }
}
