/*
 * Wraps a bless upgrade reply for Lua under PetUpBlessRe, copying ret, the error message, the crit
 * flag, the pet career, and both the new and the old bless level.
 */
using LanraRel.Bean;
namespace Client
{
    [Lua.Wrappable]
    public class PetLuaBean_PetUpBlessRe : PetLuaBeanBase
    {
        public int ret;
        public string errorMsg;
        public bool crit;
        public int blessLevel;
        public int petCareer;
        public int oldBlessLevel;
        public PetLuaBean_PetUpBlessRe(PetUpBlessRe bean)
        {
            BeanEnum = PetLuaBeanEnum.PetUpBlessRe;
            ret = bean.ret;
            errorMsg = bean.errorMsg;
            crit = bean.crit;
            blessLevel = bean.blessLevel;
            petCareer = bean.petCareer;
            oldBlessLevel = bean.oldBlessLevel;
        }
    }
}
