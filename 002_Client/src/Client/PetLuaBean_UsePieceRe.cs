/*
 * Wraps a piece use reply for Lua under UsePieceRe, copying ret, the pet id, the piece value and
 * the pet version.
 */
using LanraRel.Bean;
namespace Client
{
    [Lua.Wrappable]
    public class PetLuaBean_UsePieceRe : PetLuaBeanBase
    {
        public int ret;
        public int petId;
        public int petPiece;
        public int petVersion;
        public PetLuaBean_UsePieceRe(UsePieceRe bean)
        {
            BeanEnum = PetLuaBeanEnum.UsePieceRe;
            ret = bean.ret;
            petId = bean.petId;
            petPiece = bean.petPiece;
            petVersion = bean.petVersion;
        }
    }
}
