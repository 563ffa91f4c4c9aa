/*
 * Picks the host's owned pets with the highest combat power. It keeps a list sorted from strongest
 * to weakest that never grows past the requested count.
 */
using System.Collections.Generic;

namespace Client
{
    [Lua.Wrappable]
    public static class PetUtility
    {
        public const int PlayerPetMaxCount = 6;

        /// <summary>
        /// Pets that are not owned or have no Detail are ignored. For example, with count 2 and
        /// powers 50, 80, 60: the list becomes [50], then [80, 50]. Once full, 60 beats the last
        /// entry 50, is inserted, and 50 is dropped, giving [80, 60].
        /// </summary>
        public static List<SinglePetInfo> GetHostHighestPowerPets(int count)
        {
            var arr = new List<SinglePetInfo>();

            var culturePetsInfo = PlayerPetsInfoManager.Instance.GetHostPetsInfo().SinglePetInfoList;
            for (int i = 0; i < culturePetsInfo.Count; ++i)
            {
                var singlePetInfo = culturePetsInfo[i];
                if (singlePetInfo.Owned && singlePetInfo.Detail != null)
                {
                    if (arr.Count < count)
                    {
                        // 插入排序
                        _InsertHighPowerPet(ref arr, singlePetInfo);
                    }
                    else
                    {
                        // 替换排序
                        _ReplaceHighestPowerPets(ref arr, singlePetInfo);
                    }
                }
            }

            return arr;
        }

        // 插入排序
        static void _InsertHighPowerPet(ref List<SinglePetInfo> petList, SinglePetInfo petinfo)
        {
            // A new pet goes in front of the first weaker one. The comparison is strict, so a pet
            // of equal power lands after those already listed.
            for (int i = 0; i < petList.Count; ++i)
            {
                var petInList = petList[i];
                if (petInList.Detail.CombatPower < petinfo.Detail.CombatPower)
                {
                    petList.Insert(i, petinfo);
                    return;
                }
            }
            //ended
            petList.Add(petinfo);
        }

        // 替换排序
        static void _ReplaceHighestPowerPets(ref List<SinglePetInfo> petList, SinglePetInfo petinfo)
        {
            //最后一个都比新战力高
            if (petList[petList.Count - 1].Detail.CombatPower >= petinfo.Detail.CombatPower)
                return;

            // The last entry is the weakest, so a newcomer that is weaker or equal is rejected
            // before scanning.
            for (int i = 0; i < petList.Count; ++i)
            {
                var singlePetInfo = petList[i];
                if (singlePetInfo.Detail.CombatPower < petinfo.Detail.CombatPower)
                {
                    petList.Insert(i, petinfo);
                    // Inserting made the list one longer, so the weakest pet at the end is removed
                    // to restore the count.
                    petList.RemoveAt(petList.Count - 1);
                    return;
                }
            }
        }
    }
}
