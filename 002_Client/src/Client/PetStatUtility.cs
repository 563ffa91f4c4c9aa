/*
 * Builds PetBaseData instances. One overload computes stats for an existing SinglePetInfo with
 * optional player and team context. The other builds a pet info from an id, level, gradation and
 * star, for stats without a real owned pet.
 */
namespace Client
{
    [Lua.Wrappable]
    public class PetStatUtility
    {
        public static PetBaseData GetPetBaseData(SinglePetInfo singlePetInfo, PlayerInfo playerInfo = null, PetTeamInfo
            petTeamInfo = null)
        {
            // SetStatValue runs with default flags, so every source is tried. Sources that
            // null-check player or team add nothing when those are omitted.
            PetBaseData ret = new PetBaseData();
            ret.SetStatValue(singlePetInfo, playerInfo, petTeamInfo);

            return ret;
        }

        public static PetBaseData GetPetBaseData(int petid, int petlevel, int gradation, int star)
        {
            SinglePetInfo petinfo = new SinglePetInfo(petid);
            PetDetail detail = new PetDetail(petid);
            detail.level = petlevel;
            detail.gradation = gradation;
            detail.star = star;
            petinfo.Detail = detail;

            return GetPetBaseData(petinfo);
        }

        /// <summary>
        /// Returns false for every stat type.
        /// </summary>
        public static bool IsRating(EquipStatType equipStateType)
        {
            return false;
        }
    }
}
