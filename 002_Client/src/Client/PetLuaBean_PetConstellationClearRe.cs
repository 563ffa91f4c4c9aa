/*
 * Wraps a constellation clear reply for Lua under PetConstellationClearRe, carrying only its ret
 * value.
 */
using LanraRel.Bean;

namespace Client
{
    [Lua.Wrappable]
    public class PetLuaBean_PetConstellationClearRe : PetLuaBeanBase
    {
        public int ret;
        public PetLuaBean_PetConstellationClearRe(PetConstellationClearRe bean)
        {
            BeanEnum = PetLuaBeanEnum.PetConstellationClearRe;
            ret = bean.ret;
        }
    }
}
