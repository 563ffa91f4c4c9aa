/*
 * Wraps a pet change reply for Lua, tagging it ChangePetRe and copying ret, the new state ids, the
 * new group list and the pet version from the reply.
 */
using LanraRel.Bean;
using System.Collections.Generic;

namespace Client
{
    [Lua.Wrappable]
    public class PetLuaBean_ChangePetRe : PetLuaBeanBase
    {
        public int ret;
        public List<int> newStates;
        public List<PetGroup> newGroupStats;
        public int petVersion;
        public PetLuaBean_ChangePetRe(ChangePetRe bean)
        {
            BeanEnum = PetLuaBeanEnum.ChangePetRe;
            ret = bean.ret;
            newStates = bean.newStates;
            newGroupStats = bean.newGroupStats;
            petVersion = bean.petVersion;
        }
    }
}
