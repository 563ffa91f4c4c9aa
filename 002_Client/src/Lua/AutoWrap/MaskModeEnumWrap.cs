/*
 * Publishes the two Client.UI.MaskModeEnum members to Lua under that name as integer constants
 * taken from the enum, so their numbers always match the C# definition.
 */
using System;

namespace Lua.AutoWrap
{
    public class MaskModeEnumWrap
    {
        public MaskModeEnumWrap()
        {

        }

        public static void Register(IntPtr L)
        {
            LuaEnum[] enums = new LuaEnum[]
            {
                 new LuaEnum("Normal", (int)Client.UI.MaskModeEnum.Normal),
                 new LuaEnum("CombinationMask", (int)Client.UI.MaskModeEnum.CombinationMask),
            };

            LuaManager.RegisterLib(L, "Client.UI.MaskModeEnum", enums);
        }
    }
}
