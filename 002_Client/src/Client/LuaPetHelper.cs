/*
 * Offers Lua two pet helpers: one reads a pet's SinglePetInfo, with a null pet giving null, and
 * the other gives each of a player's pets an AI id picked from a list by pet id.
 */
using Client.Character;
using System.Collections.Generic;

namespace Client
{
    [Lua.Wrappable]
    public class LuaPetHelper
    {
        public static SinglePetInfo GetSinglePetInfo(Pet pet)
        {
            if (pet != null)
            {
                SinglePetInfo singlePetInfo = pet.singlePetInfo;
                if (singlePetInfo != null)
                {
                    return singlePetInfo;
                }
            }
            return null;
        }

        public static void ChangePetAI(StageUnits.PlayerUnit owner, List<int> aiIds)
        {
            owner.pit.IterateAllPets(petUnit =>
            {
                // PetId is used as a 1-based index, so PetId 3 with five AI ids loads aiIds[2],
                // while PetId 6 logs an error and LoadAI is not called for that pet.
                if (petUnit.pet.PetId <= aiIds.Count)
                    petUnit.LoadAI(aiIds[petUnit.pet.PetId - 1]);
                else
                    global::Console.Error.WriteLine("宠物ID:{0} 的 索引超出AI列表范围{1}", petUnit.pet.PetId, aiIds.Count);
            });
        }
    }
}
