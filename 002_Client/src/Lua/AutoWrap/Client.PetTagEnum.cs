/*
 * Publishes the PetTagEnum members to Lua as named integer constants under 'Client.PetTagEnum',
 * built as a LuaEnum array and registered in one call.
 */
using System;

namespace Lua.AutoWrap
{
    public class PetTagEnumWrap
    {

        public PetTagEnumWrap()
        {
            
        }

        public static void Register(IntPtr L)
        {
            // None is listed like any other member, so Lua can test for it by name instead of
            // assuming its number.
            LuaEnum[] enums = new LuaEnum[]
            {
                new LuaEnum("None", (int)Client.PetTagEnum.None),
                new LuaEnum("BombPet", (int)Client.PetTagEnum.BombPet),
                new LuaEnum("CannonPet", (int)Client.PetTagEnum.CannonPet),
                new LuaEnum("Humanoid", (int)Client.PetTagEnum.Humanoid),
                new LuaEnum("Beast", (int)Client.PetTagEnum.Beast),
                new LuaEnum("Flying", (int)Client.PetTagEnum.Flying),
            };
            LuaManager.RegisterLib(L, "Client.PetTagEnum", enums);
        }
    }
}
