/*
 * Exposes Client.SkillCoreCombine to Lua under that name, with object as its registered parent
 * type. Register passes five method callbacks and two fields to RegisterLib; ID gets only a
 * getter, while Name has both a getter and a setter. Unlike the static SkillConfig lookups, the
 * instance callbacks here read the target object from stack index 1 and their own arguments from
 * index 2 on, so each argument count includes the object. Setters and void methods push nothing
 * and return 0.
 */
namespace Lua.AutoWrap {
    
    public class SkillCoreCombineWrap {
        
        public SkillCoreCombineWrap() {
        }
        
        public static void Register(System.IntPtr L) {
            Lua.LuaMethod[] regs = new Lua.LuaMethod[] {
                    new Lua.LuaMethod("New", New),
                    new Lua.LuaMethod("GetClassType", GetClassType),
                    new Lua.LuaMethod("GetCombineIds", GetCombineIds),
                    new Lua.LuaMethod("SetCombineId", SetCombineId),
                    new Lua.LuaMethod("SetCombineIds", SetCombineIds)};
            Lua.LuaField[] fields = new Lua.LuaField[] {
                    new Lua.LuaField("ID", get_ID, null),
                    new Lua.LuaField("Name", get_Name, set_Name)};
            Lua.LuaManager.RegisterLib(L, "Client.SkillCoreCombine", typeof(Client.SkillCoreCombine), regs, fields, typeof(object));
        }
        
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int New(System.IntPtr L) {
            int count = LuaInterface.LuaDLL.lua_gettop(L);
            // The constructor is chosen by count: either one number, or a number, an int[] and a
            // string. A two-argument call matches neither branch and raises an error.
            if (count == 1)
			{
				int arg0 = (int)Lua.LuaManager.GetNumber(L, 1);
				Client.SkillCoreCombine obj = new Client.SkillCoreCombine(arg0);
				Lua.LuaManager.Push(L, obj);
				return 1;
			}
			else if (count == 3)
			{
				int arg0 = (int)Lua.LuaManager.GetNumber(L, 1);
				// The value at index 2 must come back from GetNetObject as an int[]; any other
				// object type fails the cast.
				int[] arg1 = (int[])Lua.LuaManager.GetNetObject(L, 2);
				string arg2 = Lua.LuaManager.GetString(L, 3);
				Client.SkillCoreCombine obj = new Client.SkillCoreCombine(arg0, arg1, arg2);
				Lua.LuaManager.Push(L, obj);
				return 1;
			}
			LuaInterface.LuaDLL.luaL_error(L, ("invalid arguments to method: Client.SkillCoreCombine.New"+count));
			return 0;
        }
        
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int GetClassType(System.IntPtr L) {
            Lua.LuaManager.Push(L, typeof(Client.SkillCoreCombine));
            return 1;
        }
        
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int GetCombineIds(System.IntPtr L) {
            int count = LuaInterface.LuaDLL.lua_gettop(L);
			if (count == 1)
			{
				// The instance sits at index 1 and there are no other arguments, so count must be
				// exactly 1.
				Client.SkillCoreCombine obj = (Client.SkillCoreCombine)Lua.LuaManager.GetNetObject(L, 1);
				int[] o = obj.GetCombineIds();
				Lua.LuaManager.Push(L, o);
				return 1;
			}
			LuaInterface.LuaDLL.luaL_error(L, ("invalid arguments to method: Client.SkillCoreCombine.GetCombineIds"+count));
			return 0;
        }
        
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int SetCombineId(System.IntPtr L) {
            int count = LuaInterface.LuaDLL.lua_gettop(L);
			// Three slots are needed: the instance plus two numbers, both truncated to int before
			// SetCombineId runs.
			if (count == 3)
			{
				Client.SkillCoreCombine obj = (Client.SkillCoreCombine)Lua.LuaManager.GetNetObject(L, 1);
				int arg0 = (int)Lua.LuaManager.GetNumber(L, 2);
				int arg1 = (int)Lua.LuaManager.GetNumber(L, 3);
				obj.SetCombineId(arg0, arg1);
				// Returning 0 tells Lua the call produced no results.
				return 0;
			}
			LuaInterface.LuaDLL.luaL_error(L, ("invalid arguments to method: Client.SkillCoreCombine.SetCombineId"+count));
			return 0;
        }
        
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int SetCombineIds(System.IntPtr L) {
            int count = LuaInterface.LuaDLL.lua_gettop(L);
            if (count == 2)
			{
				Client.SkillCoreCombine obj = (Client.SkillCoreCombine)Lua.LuaManager.GetNetObject(L, 1);
				// The array taken from index 2 is passed directly to SetCombineIds, with no check
				// on its length or contents here.
				int[] arg0 = (int[])Lua.LuaManager.GetNetObject(L, 2);
				obj.SetCombineIds(arg0);
				return 0;
			}
			LuaInterface.LuaDLL.luaL_error(L, ("invalid arguments to method: Client.SkillCoreCombine.SetCombineIds"+count));
			return 0;
        }
        
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int get_ID(System.IntPtr L) {
            // A nil instance is reported through luaL_error, with the field name in the message.
            object o = Lua.LuaManager.GetLuaObject(L, 1);
            if ((o == null)) {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index ID on a nil value");
            }
            Client.SkillCoreCombine obj = ((Client.SkillCoreCombine)(o));
			Lua.LuaManager.Push(L, obj.ID);
			return 1;
        }
        
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int get_Name(System.IntPtr L) {
            object o = Lua.LuaManager.GetLuaObject(L, 1);
            if ((o == null)) {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index Name on a nil value");
            }
            Client.SkillCoreCombine obj = ((Client.SkillCoreCombine)(o));
			Lua.LuaManager.Push(L, obj.Name);
			return 1;
        }
        
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int set_Name(System.IntPtr L) {
            object o = Lua.LuaManager.GetLuaObject(L, 1);
            if ((o == null)) {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index Name on a nil value");
            }
            Client.SkillCoreCombine obj = ((Client.SkillCoreCombine)(o));
            // The new value is read from index 3, with the instance at index 1; index 2 is not
            // read.
            obj.Name = Lua.LuaManager.GetString(L, 3);
			return 0;
        }
    }
}
