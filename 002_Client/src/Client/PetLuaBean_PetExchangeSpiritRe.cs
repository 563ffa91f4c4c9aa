/*
 * Wraps a spirit exchange reply for Lua under PetExchangeSpiritRe, copying ret, the error message
 * and the two numbered pairs of pet career and spirit type from the reply.
 */
using LanraRel.Bean;
namespace Client
{
    [Lua.Wrappable]
    public class PetLuaBean_PetExchangeSpiritRe : PetLuaBeanBase
    {
        public int ret;
        public string errorMsg;
        public int petCareer1;
        public int spiritType1;
        public int petCareer2;
        public int spiritType2;
        public PetLuaBean_PetExchangeSpiritRe(PetExchangeSpiritRe bean)
        {
            BeanEnum = PetLuaBeanEnum.PetExchangeSpiritRe;
            ret = bean.ret;
            errorMsg = bean.errorMsg;
            petCareer1 = bean.petCareer1;
            spiritType1 = bean.spiritType1;
            petCareer2 = bean.petCareer2;
            spiritType2 = bean.spiritType2;
        }
    }
}
