/*
 * Exposes Metadata.SkillConfig to Lua. Register builds a method table and a field table and hands
 * both to LuaManager.RegisterLib under the name Metadata.SkillConfig, with Metadata.Config as the
 * parent type. Each callback reads the stack height with lua_gettop, picks a branch by that count,
 * converts its arguments starting at stack index 1, calls into SkillConfig and pushes one result.
 * The lookup callbacks call static SkillConfig methods, so the stack holds only their arguments;
 * the field getters and __tostring expect the object itself at index 1. A count that matches no
 * branch raises a Lua error through luaL_error.
 */
namespace Lua.AutoWrap {
    
    public class SkillConfigWrap {
        
        public SkillConfigWrap() {
        }
        
        public static void Register(System.IntPtr L) {
            // These strings are the names Lua scripts call; each maps to a private callback below,
            // so renaming a string changes the script-facing API while renaming a callback does
            // not.
            Lua.LuaMethod[] regs = new Lua.LuaMethod[] {
                    new Lua.LuaMethod("New", New),
                    new Lua.LuaMethod("GetClassType", GetClassType),
                    new Lua.LuaMethod("__tostring", __tostring),
                    new Lua.LuaMethod("GetPassiveSkill", GetPassiveSkill),
                    new Lua.LuaMethod("GetPassiveSkillCoreConfig", GetPassiveSkillCoreConfig),
                    new Lua.LuaMethod("GetSkill", GetSkill),
                    new Lua.LuaMethod("GetSkillCoreConfig", GetSkillCoreConfig),
                    new Lua.LuaMethod("GetSkillLevelFactor", GetSkillLevelFactor),
                    new Lua.LuaMethod("GetTransSkill", GetTransSkill)};
            // Every field passes null as its setter, so only reads of these four members are wired
            // to Lua.
            Lua.LuaField[] fields = new Lua.LuaField[] {
                    new Lua.LuaField("skill_core_config", get_skill_core_config, null),
                    new Lua.LuaField("passive_skill_core_config", get_passive_skill_core_config, null),
                    new Lua.LuaField("trans_skill_config", get_trans_skill_config, null),
                    new Lua.LuaField("skill_level_factor", get_skill_level_factor, null)};
            // typeof(Metadata.Config) goes in as the parent-type argument, after SkillConfig's own
            // method and field tables.
            Lua.LuaManager.RegisterLib(L, "Metadata.SkillConfig", typeof(Metadata.SkillConfig), regs, fields, typeof(Metadata.Config));
        }
        
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int New(System.IntPtr L) {
            int count = LuaInterface.LuaDLL.lua_gettop(L);
			// Only a call with no arguments builds an instance, so the parameterless constructor
			// is the one Lua can reach.
			if (count == 0) 
			{
				Metadata.SkillConfig obj = new Metadata.SkillConfig();
				Lua.LuaManager.Push(L, obj);
				return 1;
			}
			// The count is appended with no separator, so New called with 2 arguments reports
			// "...Metadata.SkillConfig.New2".
			LuaInterface.LuaDLL.luaL_error(L, ("invalid arguments to method: Metadata.SkillConfig.New"+count));
			return 0;
        }
        
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int GetClassType(System.IntPtr L) {
            // The stack is never inspected here, so any number of arguments succeeds and pushes
            // the same System.Type.
            Lua.LuaManager.Push(L, typeof(Metadata.SkillConfig));
            return 1;
        }
        
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int __tostring(System.IntPtr L) {
            int count = LuaInterface.LuaDLL.lua_gettop(L);
			if (count == 1)
			{
				// The cast assumes index 1 holds a SkillConfig; any other object fails the cast
				// before ToString runs.
				Metadata.SkillConfig o = (Metadata.SkillConfig)Lua.LuaManager.GetNetObject(L, 1);
				string s = o.ToString();
				LuaInterface.LuaDLL.lua_pushstring(L, s);
				return 1;
			}
			LuaInterface.LuaDLL.luaL_error(L, ("invalid arguments to method: Metadata.SkillConfig.__tostring"+count));
			return 0;
        }
        
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int GetPassiveSkill(System.IntPtr L) {
            int count = LuaInterface.LuaDLL.lua_gettop(L);
            if (count == 2)
			{
				// Index 1 is the first argument, not an instance, because the target method is
				// static; the (int) cast drops any fractional part, so 3.7 arrives as 3.
				int arg0 = (int)Lua.LuaManager.GetNumber(L, 1);
				int arg1 = (int)Lua.LuaManager.GetNumber(L, 2);
				int o = Metadata.SkillConfig.GetPassiveSkill(arg0, arg1);
				// The int result goes back to Lua as a plain number.
				LuaInterface.LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
			LuaInterface.LuaDLL.luaL_error(L, ("invalid arguments to method: Metadata.SkillConfig.GetPassiveSkill"+count));
			return 0;
        }
        
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int GetPassiveSkillCoreConfig(System.IntPtr L) {
            int count = LuaInterface.LuaDLL.lua_gettop(L);
            if (count == 2)
			{
				int arg0 = (int)Lua.LuaManager.GetNumber(L, 1);
				int arg1 = (int)Lua.LuaManager.GetNumber(L, 2);
				Metadata.SkillConfig.PassiveSkillCoreConfig o = Metadata.SkillConfig.GetPassiveSkillCoreConfig(arg0, arg1);
				// The PassiveSkillCoreConfig result is pushed as a wrapped object, unlike the int
				// results of GetPassiveSkill and GetSkill.
				Lua.LuaManager.Push(L, o);
				return 1;
			}
			LuaInterface.LuaDLL.luaL_error(L, ("invalid arguments to method: Metadata.SkillConfig.GetPassiveSkillCoreConfig"+count));
			return 0;
        }
        
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int GetSkill(System.IntPtr L) {
            int count = LuaInterface.LuaDLL.lua_gettop(L);
            // The overload is chosen only by argument count: 2, 3 or 4 numbers select the matching
            // GetSkill overload, so GetSkill(1, 2, 3) from Lua takes the three-argument branch.
            // Argument types are never checked.
            if (count == 2)
			{
				int arg0 = (int)Lua.LuaManager.GetNumber(L, 1);
				int arg1 = (int)Lua.LuaManager.GetNumber(L, 2);
				int o = Metadata.SkillConfig.GetSkill(arg0, arg1);
				LuaInterface.LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
			else if (count == 3)
			{
				int arg0 = (int)Lua.LuaManager.GetNumber(L, 1);
				int arg1 = (int)Lua.LuaManager.GetNumber(L, 2);
				int arg2 = (int)Lua.LuaManager.GetNumber(L, 3);
				int o = Metadata.SkillConfig.GetSkill(arg0, arg1, arg2);
				LuaInterface.LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
			else if (count == 4)
			{
				int arg0 = (int)Lua.LuaManager.GetNumber(L, 1);
				int arg1 = (int)Lua.LuaManager.GetNumber(L, 2);
				int arg2 = (int)Lua.LuaManager.GetNumber(L, 3);
				int arg3 = (int)Lua.LuaManager.GetNumber(L, 4);
				int o = Metadata.SkillConfig.GetSkill(arg0, arg1, arg2, arg3);
				LuaInterface.LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
			// Reached for any count outside 2 to 4, including 0, 1 and 5.
			LuaInterface.LuaDLL.luaL_error(L, ("invalid arguments to method: Metadata.SkillConfig.GetSkill"+count));
			return 0;
        }
        
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int GetSkillCoreConfig(System.IntPtr L) {
            int count = LuaInterface.LuaDLL.lua_gettop(L);
			// Same count-based dispatch as GetSkill, here over one to three numeric arguments.
			if (count == 1)
			{
				int arg0 = (int)Lua.LuaManager.GetNumber(L, 1);
				Metadata.SkillConfig.SkillCoreConfig o = Metadata.SkillConfig.GetSkillCoreConfig(arg0);
				Lua.LuaManager.Push(L, o);
				return 1;
			}
			else if (count == 2)
			{
				int arg0 = (int)Lua.LuaManager.GetNumber(L, 1);
				int arg1 = (int)Lua.LuaManager.GetNumber(L, 2);
				Metadata.SkillConfig.SkillCoreConfig o = Metadata.SkillConfig.GetSkillCoreConfig(arg0, arg1);
				Lua.LuaManager.Push(L, o);
				return 1;
			}
			else if (count == 3)
			{
				int arg0 = (int)Lua.LuaManager.GetNumber(L, 1);
				int arg1 = (int)Lua.LuaManager.GetNumber(L, 2);
				int arg2 = (int)Lua.LuaManager.GetNumber(L, 3);
				Metadata.SkillConfig.SkillCoreConfig o = Metadata.SkillConfig.GetSkillCoreConfig(arg0, arg1, arg2);
				Lua.LuaManager.Push(L, o);
				return 1;
			}
			LuaInterface.LuaDLL.luaL_error(L, ("invalid arguments to method: Metadata.SkillConfig.GetSkillCoreConfig"+count));
			return 0;
        }
        
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int GetSkillLevelFactor(System.IntPtr L) {
            int count = LuaInterface.LuaDLL.lua_gettop(L);
            // The float factor is pushed through lua_pushnumber.
            if (count == 1)
			{
				int arg0 = (int)Lua.LuaManager.GetNumber(L, 1);
				float o = Metadata.SkillConfig.GetSkillLevelFactor(arg0);
				LuaInterface.LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
			LuaInterface.LuaDLL.luaL_error(L, ("invalid arguments to method: Metadata.SkillConfig.GetSkillLevelFactor"+count));
			return 0;
        }
        
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int GetTransSkill(System.IntPtr L) {
            int count = LuaInterface.LuaDLL.lua_gettop(L);
			// Exactly one numeric argument is accepted.
			if (count == 1)
			{
				int arg0 = (int)Lua.LuaManager.GetNumber(L, 1);
				int o = Metadata.SkillConfig.GetTransSkill(arg0);
				LuaInterface.LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
			LuaInterface.LuaDLL.luaL_error(L, ("invalid arguments to method: Metadata.SkillConfig.GetTransSkill"+count));
			return 0;
        }
        
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int get_skill_core_config(System.IntPtr L) {
            // Getters take the instance at index 1, and a nil there is reported through luaL_error
            // with the field name in the message.
            object o = Lua.LuaManager.GetLuaObject(L, 1);
            if ((o == null)) {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index skill_core_config on a nil value");
            }
            Metadata.SkillConfig obj = ((Metadata.SkillConfig)(o));
			// Push is called with SkillCoreConfig as its explicit type argument, matching the
			// declared type of the field being read.
			Lua.LuaManager.Push<Metadata.SkillConfig.SkillCoreConfig>(L, obj.skill_core_config);
			return 1;
        }
        
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int get_passive_skill_core_config(System.IntPtr L) {
            object o = Lua.LuaManager.GetLuaObject(L, 1);
            if ((o == null)) {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index passive_skill_core_config on a nil value");
            }
            Metadata.SkillConfig obj = ((Metadata.SkillConfig)(o));
			Lua.LuaManager.Push<Metadata.SkillConfig.PassiveSkillCoreConfig>(L, obj.passive_skill_core_config);
			return 1;
        }
        
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int get_trans_skill_config(System.IntPtr L) {
            object o = Lua.LuaManager.GetLuaObject(L, 1);
            if ((o == null)) {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index trans_skill_config on a nil value");
            }
            Metadata.SkillConfig obj = ((Metadata.SkillConfig)(o));
			// Same nil check and typed push as the other getters, here with TransSkillConfig.
			Lua.LuaManager.Push<Metadata.SkillConfig.TransSkillConfig>(L, obj.trans_skill_config);
			return 1;
        }
        
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int get_skill_level_factor(System.IntPtr L) {
            object o = Lua.LuaManager.GetLuaObject(L, 1);
            if ((o == null)) {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index skill_level_factor on a nil value");
            }
            Metadata.SkillConfig obj = ((Metadata.SkillConfig)(o));
			// This field goes out through the generic Push<float>, while the static
			// GetSkillLevelFactor result uses lua_pushnumber directly.
			Lua.LuaManager.Push<float>(L, obj.skill_level_factor);
			return 1;
        }
    }
}
