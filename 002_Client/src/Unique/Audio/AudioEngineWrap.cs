/*
 * Exposes the audio engine to Lua as a library named AudioEngine. Register hands the
 * name-to-callback table to LuaManager.RegisterLib. Each callback reads its arguments from the Lua
 * stack, checks how many there are, converts them and forwards them to the matching AudioEngine
 * method. Strings are read with lua_tostring, numbers with LuaManager.GetNumber and GameObjects
 * with LuaManager.GetNetObject. No callback pushes a result, so each one returns 0 and Lua
 * receives no return values. Register has to run on a Lua state before scripts can call any of
 * these functions.
 */
using System;
using Lua;
using LuaInterface;
using strHash = System.UInt64;

namespace Unique.Audio
{
    public static class AudioEngineWrap
    {
        /// <summary>
        /// Each entry pairs the name Lua scripts call with its static callback, and a callback that
        /// has no entry here cannot be reached from Lua. Every Lua name matches its callback's
        /// name, but WakeFromSuspend forwards to AudioEngine.WakeupFromSuspend.
        /// </summary>
        private static LuaMethod[] _methods = new LuaMethod[]
        {
            new LuaMethod("LoadFilePackage", LoadFilePackage),
            new LuaMethod("UnloadFilePackage", UnloadFilePackage),
            new LuaMethod("LoadBank", LoadBank),
            new LuaMethod("UnloadBank", UnloadBank),
            new LuaMethod("PostEvent", PostEvent),
            new LuaMethod("PostTrigger", PostTrigger),
            new LuaMethod("SetGlobalRTPCValue", SetGlobalRTPCValue),
            new LuaMethod("SetRTPCValue", SetRTPCValue),
            new LuaMethod("ResetRTPCValue", ResetRTPCValue),
            new LuaMethod("SetSwitch", SetSwitch),
            new LuaMethod("SetState", SetState),
            new LuaMethod("PlayBGM", PlayBGM),
            new LuaMethod("SetBGMState", SetBGMState),
            new LuaMethod("StopBGM", StopBGM),
            new LuaMethod("PlayBGV", PlayBGV),
            new LuaMethod("StopBGV", StopBGV),
            new LuaMethod("Play2DSound", Play2DSound),
            new LuaMethod("Stop2DSound", Stop2DSound),
            new LuaMethod("PlayStinger", PlayStinger),
            new LuaMethod("StopAll", StopAll),
            new LuaMethod("Suspend", Suspend),
            new LuaMethod("WakeFromSuspend", WakeFromSuspend),
        };

        /// <summary>
        /// L is the native Lua state. The whole _methods table is passed in one call under the name
        /// AudioEngine, which is also the prefix the error messages use.
        /// </summary>
        public static void Register(IntPtr L)
        {
            LuaManager.RegisterLib(L, "AudioEngine", _methods);
        }

        /// <summary>
        /// MonoPInvokeCallback marks the static method as a native callback, which Mono
        /// ahead-of-time builds need for functions that Lua calls into; every callback below
        /// carries it.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int LoadFilePackage(IntPtr L)
        {
            // lua_gettop gives the number of arguments on the stack, and the check requires
            // exactly one. Calling with no path fails, and so does calling with a path plus an
            // extra value: two arguments report "invalid args:2" and nothing is loaded.
            var numArg = LuaDLL.lua_gettop(L);
            if (numArg != 1)
            {
                LuaDLL.luaL_error(L, "AudioEngine.LoadFilePackage invalid args:" + numArg);
                return 0;
            }

            // Stack index 1 is the first Lua argument.
            String path = LuaDLL.lua_tostring(L, 1);
            AudioEngine.LoadFilePackage(path);
            // Returning 0 tells Lua that no values were pushed as results.
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int UnloadFilePackage(IntPtr L)
        {
            var numArg = LuaDLL.lua_gettop(L);
            if (numArg != 1)
            {
                LuaDLL.luaL_error(L, "AudioEngine.UnloadFilePackage invalid args:" + numArg);
                return 0;
            }

            // Takes the same single path argument as LoadFilePackage and forwards it unchanged.
            String path = LuaDLL.lua_tostring(L, 1);
            AudioEngine.UnloadFilePackage(path);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int LoadBank(IntPtr L)
        {
            var numArg = LuaDLL.lua_gettop(L);
            if (numArg != 1)
            {
                LuaDLL.luaL_error(L, "AudioEngine.LoadBank invalid args:" + numArg);
                return 0;
            }

            // Bank loading takes one path string and uses the same exact-count check as package
            // loading.
            String path = LuaDLL.lua_tostring(L, 1);
            AudioEngine.LoadBank(path);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int UnloadBank(IntPtr L)
        {
            var numArg = LuaDLL.lua_gettop(L);
            if (numArg != 1)
            {
                LuaDLL.luaL_error(L, "AudioEngine.UnloadBank invalid args:" + numArg);
                return 0;
            }

            String path = LuaDLL.lua_tostring(L, 1);
            AudioEngine.UnloadBank(path);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int PostEvent(IntPtr L)
        {
            var numArg = LuaDLL.lua_gettop(L);
            if (numArg != 2)
            {
                LuaDLL.luaL_error(L, "AudioEngine.PostEvent invalid args:" + numArg);
                return 0;
            }

            String eventName = LuaDLL.lua_tostring(L, 1);
            // The explicit cast throws InvalidCastException when the second argument resolves to
            // an object that is not a GameObject. A null result passes the cast unchanged.
            UnityEngine.GameObject gameObject = (UnityEngine.GameObject)LuaManager.GetNetObject(L, 2);
            // Lua's PostEvent maps onto AudioEngine.PostGOEvent, the per-GameObject variant. The
            // event name comes first and the target object second, matching the stack order.
            AudioEngine.PostGOEvent(eventName, gameObject);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int PostTrigger(IntPtr L)
        {
            var numArg = LuaDLL.lua_gettop(L);
            if (numArg != 2)
            {
                LuaDLL.luaL_error(L, "AudioEngine.PostTrigger invalid args:" + numArg);
                return 0;
            }

            // Uses the same argument order as PostEvent: the trigger name at index 1 and the
            // GameObject at index 2.
            String triggerName = LuaDLL.lua_tostring(L, 1);
            UnityEngine.GameObject gameObject = (UnityEngine.GameObject)LuaManager.GetNetObject(L, 2);
            AudioEngine.PostTrigger(triggerName, gameObject);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int SetGlobalRTPCValue(IntPtr L)
        {
            var numArg = LuaDLL.lua_gettop(L);
            if (numArg != 2)
            {
                LuaDLL.luaL_error(L, "AudioEngine.SetGlobalRTPCValue invalid args:" + numArg);
                return 0;
            }

            String rtpcName = LuaDLL.lua_tostring(L, 1);
            // GetNumber yields a double, which is forwarded without narrowing. No GameObject is
            // read here, unlike SetRTPCValue, which takes one as a third argument.
            double rtpcValue = LuaManager.GetNumber(L, 2);
            AudioEngine.SetGlobalRTPCValue(rtpcName, rtpcValue);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int SetRTPCValue(IntPtr L)
        {
            var numArg = LuaDLL.lua_gettop(L);
            // The three arguments come in a fixed order: name, numeric value, GameObject, e.g.
            // ("Speed", 0.5, go).
            if (numArg != 3)
            {
                LuaDLL.luaL_error(L, "AudioEngine.SetRTPCValue invalid args:" + numArg);
                return 0;
            }

            String rtpcName = LuaDLL.lua_tostring(L, 1);
            double rtpcValue = LuaManager.GetNumber(L, 2);
            UnityEngine.GameObject gameObject = (UnityEngine.GameObject)LuaManager.GetNetObject(L, 3);
            AudioEngine.SetRTPCValue(rtpcName, rtpcValue, gameObject);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int ResetRTPCValue(IntPtr L)
        {
            var numArg = LuaDLL.lua_gettop(L);
            if (numArg != 2)
            {
                LuaDLL.luaL_error(L, "AudioEngine.ResetRTPCValue invalid args:" + numArg);
                return 0;
            }

            // No value is read, only the name and the GameObject whose value is reset.
            String rtpcName = LuaDLL.lua_tostring(L, 1);
            UnityEngine.GameObject gameObject = (UnityEngine.GameObject)LuaManager.GetNetObject(L, 2);
            AudioEngine.ResetRTPCValue(rtpcName, gameObject);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int SetSwitch(IntPtr L)
        {
            var numArg = LuaDLL.lua_gettop(L);
            if (numArg != 3)
            {
                LuaDLL.luaL_error(L, "AudioEngine.SetSwitch invalid args:" + numArg);
                return 0;
            }

            // The switch group and the switch name are both strings and are read in that order,
            // before the target GameObject at index 3.
            String switchGroupName = LuaDLL.lua_tostring(L, 1);
            String switchName = LuaDLL.lua_tostring(L, 2);
            UnityEngine.GameObject gameObject = (UnityEngine.GameObject)LuaManager.GetNetObject(L, 3);
            AudioEngine.SetSwitch(switchGroupName, switchName, gameObject);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int SetState(IntPtr L)
        {
            var numArg = LuaDLL.lua_gettop(L);
            if (numArg != 2)
            {
                LuaDLL.luaL_error(L, "AudioEngine.SetState invalid args:" + numArg);
                return 0;
            }

            // Like SetSwitch but with no GameObject, so it takes two arguments rather than three.
            String stateGroupName = LuaDLL.lua_tostring(L, 1);
            String stateName = LuaDLL.lua_tostring(L, 2);
            AudioEngine.SetState(stateGroupName, stateName);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int PlayBGM(IntPtr L)
        {
            var numArg = LuaDLL.lua_gettop(L);
            if (numArg != 1)
            {
                LuaDLL.luaL_error(L, "AudioEngine.PlayBGM invalid args:" + numArg);
                return 0;
            }

            String bgmName = LuaDLL.lua_tostring(L, 1);
            AudioEngine.PlayBGM(bgmName);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int SetBGMState(IntPtr L)
        {
            var numArg = LuaDLL.lua_gettop(L);
            if (numArg != 1)
            {
                LuaDLL.luaL_error(L, "AudioEngine.SetBGMState invalid args:" + numArg);
                return 0;
            }

            String stateName = LuaDLL.lua_tostring(L, 1);
            AudioEngine.SetBGMState(stateName);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int StopBGM(IntPtr L)
        {
            var numArg = LuaDLL.lua_gettop(L);
            // The stop functions take no arguments. Any argument at all, even an explicit nil,
            // counts toward lua_gettop and triggers the error.
            if (numArg != 0)
            {
                LuaDLL.luaL_error(L, "AudioEngine.StopBGM invalid args:" + numArg);
                return 0;
            }

            AudioEngine.StopBGM();
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int PlayBGV(IntPtr L)
        {
            var numArg = LuaDLL.lua_gettop(L);
            if (numArg != 1)
            {
                LuaDLL.luaL_error(L, "AudioEngine.PlayBGV invalid args:" + numArg);
                return 0;
            }

            String bgvName = LuaDLL.lua_tostring(L, 1);
            AudioEngine.PlayBGV(bgvName);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int StopBGV(IntPtr L)
        {
            var numArg = LuaDLL.lua_gettop(L);
            if (numArg != 0)
            {
                LuaDLL.luaL_error(L, "AudioEngine.StopBGV invalid args:" + numArg);
                return 0;
            }

            AudioEngine.StopBGV();
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int Play2DSound(IntPtr L)
        {
            var numArg = LuaDLL.lua_gettop(L);
            if (numArg != 1)
            {
                LuaDLL.luaL_error(L, "AudioEngine.Play2DSound invalid args:" + numArg);
                return 0;
            }

            // The single string is forwarded to AudioEngine.Play2DSound; Stop2DSound takes no
            // name.
            String bgvName = LuaDLL.lua_tostring(L, 1);
            AudioEngine.Play2DSound(bgvName);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int Stop2DSound(IntPtr L)
        {
            var numArg = LuaDLL.lua_gettop(L);
            if (numArg != 0)
            {
                LuaDLL.luaL_error(L, "AudioEngine.Stop2DSound invalid args:" + numArg);
                return 0;
            }

            AudioEngine.Stop2DSound();
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int PlayStinger(IntPtr L)
        {
            var numArg = LuaDLL.lua_gettop(L);
            if (numArg != 1)
            {
                LuaDLL.luaL_error(L, "AudioEngine.PlayStinger invalid args:" + numArg);
                return 0;
            }

            // Unlike PostTrigger, no GameObject is passed, so only one argument is accepted.
            String triggerName = LuaDLL.lua_tostring(L, 1);
            AudioEngine.PlayStinger(triggerName);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int StopAll(IntPtr L)
        {
            // This is the only callback with more than one accepted arity, and the argument count
            // selects the target. With 0 arguments everything stops via AudioEngine.StopAll(), and
            // with 1 only the given GameObject's sounds stop. With 2 or more the error is
            // reported.
            var numArg = LuaDLL.lua_gettop(L);
            if (numArg == 0)
            {
                AudioEngine.StopAll();
            }
            else if (numArg == 1)
            {
                // Here the GameObject is the first and only argument, so it is read from index 1.
                UnityEngine.GameObject gameObject = (UnityEngine.GameObject)LuaManager.GetNetObject(L, 1);
                AudioEngine.StopAll(gameObject);
            }
            else
            {
                LuaDLL.luaL_error(L, "AudioEngine.StopAll invalid args:" + numArg);
            }

            // One return covers all three branches, since none of them pushes a result.
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int Suspend(IntPtr L)
        {
            var numArg = LuaDLL.lua_gettop(L);
            if (numArg != 0)
            {
                LuaDLL.luaL_error(L, "AudioEngine.Suspend invalid args:" + numArg);
                return 0;
            }

            // Takes no arguments; WakeFromSuspend is its counterpart.
            AudioEngine.Suspend();
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int WakeFromSuspend(IntPtr L)
        {
            var numArg = LuaDLL.lua_gettop(L);
            if (numArg != 0)
            {
                LuaDLL.luaL_error(L, "AudioEngine.WakeFromSuspend invalid args:" + numArg);
                return 0;
            }

            // The Lua-facing name WakeFromSuspend differs from the engine's WakeupFromSuspend, and
            // scripts must use the name registered in _methods.
            AudioEngine.WakeupFromSuspend();
            return 0;
        }
    }
}
