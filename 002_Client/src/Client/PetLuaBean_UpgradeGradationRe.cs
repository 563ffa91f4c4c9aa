/*
 * Wraps a gradation upgrade reply for Lua under UpgradeGradationRe, copying ret, the pet id, the
 * new gradation and the pet version.
 */
using LanraRel.Bean;
namespace Client
{
    [Lua.Wrappable]
    public class PetLuaBean_UpgradeGradationRe : PetLuaBeanBase
    {
        public int ret;
        public int petId;
        public int newGradation;
        public int petVersion;
        public PetLuaBean_UpgradeGradationRe(UpgradeGradationRe bean)
        {
            BeanEnum = PetLuaBeanEnum.UpgradeGradationRe;
            ret = bean.ret;
            petId = bean.petId;
            newGradation = bean.newGradation;
            petVersion = bean.petVersion;
        }
    }
}
