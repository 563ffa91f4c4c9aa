/*
 * Wraps an eat-fish reply for Lua under EatFishRe, copying ret, the pet id, the fish id and the
 * pet version from the reply.
 */
using LanraRel.Bean;

namespace Client
{
    [Lua.Wrappable]
    public class PetLuaBean_EatFishRe : PetLuaBeanBase
    {
        public int ret;
        public int petId;
        public int fishId;
        public int petVersion;
        public PetLuaBean_EatFishRe(EatFishRe bean)
        {
            BeanEnum = PetLuaBeanEnum.EatFishRe;
            ret = bean.ret;
            petId = bean.petId;
            fishId = bean.fishId;
            petVersion = bean.petVersion;
        }
    }
}
