/*
 * Tags a new-pet event as GetNewPetRe, taking only the pet id from an UpgradeStarRe reply.
 */
using LanraRel.Bean;
namespace Client
{
    [Lua.Wrappable]
    public class PetLuaBean_GetNewPet : PetLuaBeanBase
    {
        public int petId;
        public PetLuaBean_GetNewPet(UpgradeStarRe bean)
        {
            BeanEnum = PetLuaBeanEnum.GetNewPetRe;
            petId = bean.petId;
        }
    }
}
