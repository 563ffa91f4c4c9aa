/*
 * Wraps a decompose reply for Lua under DecomposePetRe, carrying ret and the pet id list from the
 * reply.
 */
using LanraRel.Bean;
using System.Collections.Generic;

namespace Client
{
    [Lua.Wrappable]
    public class PetLuaBean_DecomposePetRe : PetLuaBeanBase
    {

        public int ret;
        public List<int> petIds;
        public PetLuaBean_DecomposePetRe(DecomposePetRe bean)

        {
            BeanEnum = PetLuaBeanEnum.DecomposePetRe;
            ret = bean.ret;
            petIds = bean.petIds;
        }
    }
}
