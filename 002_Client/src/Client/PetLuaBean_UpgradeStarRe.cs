/*
 * Wraps a star upgrade reply for Lua under UpgradeStarRe, copying ret, the pet id, the new star,
 * the piece count and the pet version.
 */
using LanraRel.Bean;
namespace Client
{
    [Lua.Wrappable]
    public class PetLuaBean_UpgradeStarRe : PetLuaBeanBase
    {
        public int ret;
        public int petId;
        public int newStar;
        public int pieceNum;
        public int petVersion;
        public PetLuaBean_UpgradeStarRe(UpgradeStarRe bean)
        {
            BeanEnum = PetLuaBeanEnum.UpgradeStarRe;
            ret = bean.ret;
            petId = bean.petId;
            newStar = bean.newStar;
            pieceNum = bean.pieceNum;
            petVersion = bean.petVersion;
        }
    }
}
