/*
 * Wraps a spirit activation reply for Lua under PetActiveSpiritRe, copying ret, the error message,
 * pet career, spirit type, used talent count and spirit level from the reply.
 */
using LanraRel.Bean;
namespace Client
{
    [Lua.Wrappable]
    public class PetLuaBean_PetActiveSpiritRe : PetLuaBeanBase
    {
        public int ret;
        public string errorMsg;
        public int petCareer;
        public int spiritType;
        public int usedTalentNum;
        public int spiritLevel;
        public PetLuaBean_PetActiveSpiritRe(PetActiveSpiritRe bean)
        {
            BeanEnum = PetLuaBeanEnum.PetActiveSpiritRe;
            ret = bean.ret;
            errorMsg = bean.errorMsg;
            petCareer = bean.petCareer;
            spiritType = bean.spiritType;
            usedTalentNum = bean.usedTalentNum;
            spiritLevel = bean.spiritLevel;
        }
    }
}
