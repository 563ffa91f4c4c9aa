/*
 * Wraps an equipment change reply for Lua: the constructor sets BeanEnum to ChangePetEquipRe, then
 * copies ret, the equip position, the removed value, the equipped BagItem, the group id and the
 * pet version from the reply.
 */
using LanraRel.Bean;
namespace Client
{
    [Lua.Wrappable]
    public class PetLuaBean_ChangePetEquipRe : PetLuaBeanBase
    {
        public int ret;
        public int equipPosition;
        public int removed;
        public BagItem equip;
        public int groupId;
        public int petVersion;
        public PetLuaBean_ChangePetEquipRe(ChangePetEquipRe bean)
        {
            BeanEnum = PetLuaBeanEnum.ChangePetEquipRe;
            ret = bean.ret;
            equipPosition = bean.equipPosition;
            removed = bean.removed;
            equip = bean.equip;
            groupId = bean.groupId;
            petVersion = bean.petVersion;
        }
    }
}
