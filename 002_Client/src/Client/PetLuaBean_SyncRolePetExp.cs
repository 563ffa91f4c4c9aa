/*
 * Wraps an experience sync for Lua under SyncRolePetExp, copying the pet id, level, experience and
 * pet version from the message.
 */
using LanraRel.Bean;

namespace Client
{
    [Lua.Wrappable]
    public class PetLuaBean_SyncRolePetExp : PetLuaBeanBase
    {
        public int petId;
        public int level;
        public int exp;
        public int petVersion;
        public PetLuaBean_SyncRolePetExp(SyncRolePetExp bean)
        {
            BeanEnum = PetLuaBeanEnum.SyncRolePetExp;
            petId = bean.petId;
            level = bean.level;
            exp = bean.exp;
            petVersion = bean.petVersion;
        }
    }
}
