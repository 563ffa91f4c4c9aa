/*
 * Tags a level change as UpgradeLevelRe, taking only the pet id and the level from a
 * SyncRolePetExp message.
 */
using LanraRel.Bean;
namespace Client
{
    [Lua.Wrappable]
    public class PetLuaBean_UpgradeLevelRe : PetLuaBeanBase
    {
        public int petId;
        public int level;
        public PetLuaBean_UpgradeLevelRe(SyncRolePetExp bean)
        {
            BeanEnum = PetLuaBeanEnum.UpgradeLevelRe;
            petId = bean.petId;
            level = bean.level;
        }
    }
}
