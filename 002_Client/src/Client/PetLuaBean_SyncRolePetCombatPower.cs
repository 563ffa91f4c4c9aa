/*
 * Wraps a combat power sync for Lua under SyncRolePetCombatPower, carrying the pet id list, the
 * list of long combat power values and the pet version.
 */
using LanraRel.Bean;
using System.Collections.Generic;

namespace Client
{
    [Lua.Wrappable]
    public class PetLuaBean_SyncRolePetCombatPower : PetLuaBeanBase
    {
        public List<int> petIds;
        public List<long> combatPowers;
        public int petVersion;

        public PetLuaBean_SyncRolePetCombatPower(SyncRolePetCombatPower bean)
        {
            BeanEnum = PetLuaBeanEnum.SyncRolePetCombatPower;
            petIds = bean.petIds;
            combatPowers = bean.combatPowers;
            petVersion = bean.petVersion;
        }
    }
}
