/*
 * Exposes ClientStageUnit to Lua. Register builds four methods and seven boolean fields, each
 * bound to a static callback in this class. It hands them to LuaManager.RegisterLib under the
 * literal name Client.StageUnits.ClientStageUnit, with TransformableStageUnit as the base type.
 * Every callback follows the Lua C function convention: it reads its arguments from the Lua stack
 * L, calls into the C# object, pushes any results and returns how many values it pushed. The
 * callbacks are private, so Lua reaches them only through the tables Register passes on.
 */
namespace Lua.AutoWrap
{
    using System;
    using Client.StageUnits;
    using LuaInterface;
    using Unique.Skill;
    using Unique.StageUnits;

    public class ClientStageUnitWrap
    {
        /// <summary>
        /// Holds no state; all members are static.
        /// </summary>
        public ClientStageUnitWrap()
        {
        }

        /// <summary>
        /// Method and field names come from AiVF0Wc6T calls. Each field gets a null setter, so Lua
        /// can read these flags but never assign them.
        /// </summary>
        public static void Register(IntPtr L)
        {
            LuaMethod[] methods = new LuaMethod[] { new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0x26624), new LuaCSFunction(ClientStageUnitWrap.New)), new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0x2662E), new LuaCSFunction(ClientStageUnitWrap.GetClassType)), new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0xD316), new LuaCSFunction(ClientStageUnitWrap.__tostring)), new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0x4089C), new LuaCSFunction(ClientStageUnitWrap.ChangeMainTarget)) };
            LuaField[] fields = new LuaField[] { new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0x4DE34), new LuaCSFunction(ClientStageUnitWrap.get_IsAffixMonster), null), new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0x4DE54), new LuaCSFunction(ClientStageUnitWrap.get_IsBoss), null), new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0x4DE64), new LuaCSFunction(ClientStageUnitWrap.get_IsBreakable), null), new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0x4DE7E), new LuaCSFunction(ClientStageUnitWrap.get_IsCheast), null), new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0x4DE92), new LuaCSFunction(ClientStageUnitWrap.get_IsInteractive), null), new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0x4DEB0), new LuaCSFunction(ClientStageUnitWrap.get_IsKurogo), null), new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0x4DEC4), new LuaCSFunction(ClientStageUnitWrap.get_IsMonster), null) };
            // Unlike ColliderWrap, the library name here is a literal string rather than an
            // AiVF0Wc6T result.
            LuaManager.RegisterLib(L, "Client.StageUnits.ClientStageUnit", typeof(ClientStageUnit), methods, fields, typeof(TransformableStageUnit));
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int ChangeMainTarget(IntPtr L)
        {
            int num = LuaDLL.lua_gettop(L);
            // Any other count raises a Lua error whose message ends with that count; for example,
            // three arguments give the message followed by 3.
            if (num == 2)
            {
                ClientStageUnit unit = (ClientStageUnit) LuaManager.GetNetObject(L, 1);
                // Both explicit casts throw InvalidCastException if a slot holds an object of
                // another type.
                ISkillAIActor target = (ISkillAIActor) LuaManager.GetNetObject(L, 2);
                unit.ChangeMainTarget(target);
                return 0;
            }
            LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0x4DFF8) + num);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_IsAffixMonster(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            // A null object at slot 1 is reported to Lua through luaL_error.
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0x4E086));
            }
            ClientStageUnit unit = (ClientStageUnit) luaObject;
            LuaManager.Push(L, unit.IsAffixMonster);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_IsBoss(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0x4E0E2));
            }
            ClientStageUnit unit = (ClientStageUnit) luaObject;
            LuaManager.Push(L, unit.IsBoss);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_IsBreakable(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0x4E12E));
            }
            ClientStageUnit unit = (ClientStageUnit) luaObject;
            LuaManager.Push(L, unit.IsBreakable);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_IsCheast(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0x4E184));
            }
            ClientStageUnit unit = (ClientStageUnit) luaObject;
            LuaManager.Push(L, unit.IsCheast);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_IsInteractive(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0x4E1D4));
            }
            ClientStageUnit unit = (ClientStageUnit) luaObject;
            LuaManager.Push(L, unit.IsInteractive);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_IsKurogo(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0x4E22E));
            }
            ClientStageUnit unit = (ClientStageUnit) luaObject;
            LuaManager.Push(L, unit.IsKurogo);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_IsMonster(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0x4E27E));
            }
            ClientStageUnit unit = (ClientStageUnit) luaObject;
            LuaManager.Push(L, unit.IsMonster);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetClassType(IntPtr L)
        {
            LuaManager.Push(L, typeof(ClientStageUnit));
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int New(IntPtr L)
        {
            LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0x4DEDA));
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int __tostring(IntPtr L)
        {
            int num = LuaDLL.lua_gettop(L);
            if (num == 1)
            {
                ClientStageUnit netObject = (ClientStageUnit) LuaManager.GetNetObject(L, 1);
                string str = netObject.ToString();
                LuaDLL.lua_pushstring(L, str);
                return 1;
            }
            // On a wrong count the error message has the count appended, as in ChangeMainTarget.
            LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0x4DF76) + num);
            return 0;
        }
    }
}
