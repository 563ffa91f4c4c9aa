/*
 * Publishes the PetSwitchWay enum to Lua as named integer constants under its dotted C# name,
 * using the same LuaEnum table pattern as the other enum wrappers.
 */
using System;

namespace Lua.AutoWrap
{
    public class PetSwitchWayWrap
    {

        public PetSwitchWayWrap()
        {
            
        }

        public static void Register(IntPtr L)
        {
            // Each value is cast to int, so Lua sees plain numbers.
            LuaEnum[] enums = new LuaEnum[]
            {
                new LuaEnum("Manual", (int)Client.GameEvent.PetSwitchWay.Manual),
                new LuaEnum("Auto", (int)Client.GameEvent.PetSwitchWay.Auto),
                new LuaEnum("Hand", (int)Client.GameEvent.PetSwitchWay.Hand),
                new LuaEnum("Force", (int)Client.GameEvent.PetSwitchWay.Force),
            };
            LuaManager.RegisterLib(L, "Client.GameEvent.PetSwitchWay", enums);
        }
    }
}
