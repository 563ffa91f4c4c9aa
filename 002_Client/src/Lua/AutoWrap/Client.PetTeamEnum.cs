/*
 * Registers the three PetTeamEnum members with Lua as name-to-integer constants under their full
 * dotted name, following the same pattern as the other enum wrappers.
 */
using System;

namespace Lua.AutoWrap
{
    public class PetTeamEnumWrap
    {

        public PetTeamEnumWrap()
        {
            
        }

        public static void Register(IntPtr L)
        {
            LuaEnum[] enums = new LuaEnum[]
            {
                new LuaEnum("Init", (int)Client.PetTeamEnum.Init),
                new LuaEnum("Formal", (int)Client.PetTeamEnum.Formal),
                new LuaEnum("StageTrailPets", (int)Client.PetTeamEnum.StageTrailPets),
            };
            LuaManager.RegisterLib(L, "Client.PetTeamEnum", enums);
        }
    }
}
