/*
 * Exposes the PetSwitchResult enum to Lua as a library of name-to-number pairs registered under
 * its full dotted name, so scripts can compare switch outcomes against named constants instead of
 * raw integers.
 */
using System;

namespace Lua.AutoWrap
{
    public class PetSwitchResultWrap
    {

        public PetSwitchResultWrap()
        {
            
        }

        public static void Register(IntPtr L)
        {
            // Each entry pairs a member name with its integer value, so a member added to the C#
            // enum stays invisible to Lua until it is listed here.
            LuaEnum[] enums = new LuaEnum[]
            {
                new LuaEnum("SwitchOutPetFail", (int)Client.GameEvent.PetSwitchResult.SwitchOutPetFail),
                new LuaEnum("SwitchSuccess", (int)Client.GameEvent.PetSwitchResult.SwitchSuccess),
                new LuaEnum("FallAreaChanged", (int)Client.GameEvent.PetSwitchResult.FallAreaChanged),
                new LuaEnum("InterruptByPerform", (int)Client.GameEvent.PetSwitchResult.InterruptByPerform),
                new LuaEnum("InterruptByBuff", (int)Client.GameEvent.PetSwitchResult.InterruptByBuff),
                new LuaEnum("SwitchInPetFail", (int)Client.GameEvent.PetSwitchResult.SwitchInPetFail),
            };
            LuaManager.RegisterLib(L, "Client.GameEvent.PetSwitchResult", enums);
        }
    }
}
