/*
 * Registers QueueMode for Lua as two named integers, All as 0 and PlayOne as 2, with no methods or
 * fields.
 */
using System;
using Lua;
using LuaInterface;

namespace Lua.AutoWrap
{
    public class QueueModeWrap
    {
        public QueueModeWrap()
        {
        }

        public static void Register(IntPtr L)
        {
            LuaEnum[] enums = new LuaEnum[]
            {
                new LuaEnum("All", 0),
                new LuaEnum("PlayOne", 2),
            };

            LuaManager.RegisterLib(L, "UnityEngine.Audio.AudioMixerGroupController.QueueMode", enums);
        }
    }
}
