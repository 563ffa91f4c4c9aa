/*
 * Wraps a bless activation reply for Lua under PetActiveBless, carrying the bless type list and
 * the bless level list from the reply.
 */
using LanraRel.Bean;
using System.Collections.Generic;

namespace Client
{
    [Lua.Wrappable]
    public class PetLuaBean_PetActiveBlessRe : PetLuaBeanBase
    {
        public List<int> petBlessTypes;
        public List<int> petBlessLevels;
        public PetLuaBean_PetActiveBlessRe(PetActiveBlessRe bean)
        {
            BeanEnum = PetLuaBeanEnum.PetActiveBless;
            petBlessTypes = bean.petBlessTypes;
            petBlessLevels = bean.petBlessLevels;
        }
    }
}
