/*
 * Wraps a rebirth reply for Lua under ReBirthPetRe, copying ret, the pet id and PetPieceNum from
 * the reply.
 */
using LanraRel.Bean;
namespace Client
{
    [Lua.Wrappable]
    public class PetLuaBean_ReBirthPetRe : PetLuaBeanBase
    {
        public int ret;
        public int petId;
        public int PetPieceNum;
        public PetLuaBean_ReBirthPetRe(ReBirthPetRe bean)
        {
            BeanEnum = PetLuaBeanEnum.ReBirthPetRe;
            ret = bean.ret;
            petId = bean.petId;
            PetPieceNum = bean.PetPieceNum;
        }
    }
}
