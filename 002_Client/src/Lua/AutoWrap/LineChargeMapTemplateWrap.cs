/*
 * Exposes Metadata.LineChargeMapTemplate to Lua. Register builds a method table (constructor, type
 * query, string conversion) and a field table with two read-only getters, then passes both to
 * LuaManager.RegisterLib with Metadata.Template as the base type. Each callback reads its
 * arguments from the Lua stack L and returns how many values it pushed.
 */
namespace Lua.AutoWrap {
	/// <summary>
	/// this is an automatically generated class using in C# for lua.
	/// </summary>
	public class LineChargeMapTemplateWrap {
		/// <summary>
		/// constructor
		/// </summary>
		public LineChargeMapTemplateWrap() {
			// Creating an instance only runs the module initializer, because Register is static
			// and needs no instance.
			RuntimeSupport.ModuleGuard.Initialize();
		}
		/// <summary>
		/// register lua
		/// </summary>
		public static void Register(System.IntPtr L) {
			// Each entry pairs a name looked up by index with the callback Lua invokes under that
			// name.
			Lua.LuaMethod[] methods = new Lua.LuaMethod[] {
				new Lua.LuaMethod(StringTable.Strings.Get(157220), new LuaInterface.LuaCSFunction(New)), 				new Lua.LuaMethod(StringTable.Strings.Get(157230), new LuaInterface.LuaCSFunction(GetClassType)), 				new Lua.LuaMethod(StringTable.Strings.Get(54038), new LuaInterface.LuaCSFunction(__tostring)), };

			// Each field has a getter and a null setter, so Lua can read these values but not
			// assign them.
			Lua.LuaField[] fields = new Lua.LuaField[] {
				new Lua.LuaField(StringTable.Strings.Get(478166), new LuaInterface.LuaCSFunction(get_line_first_charge), null), 				new Lua.LuaField(StringTable.Strings.Get(478204), new LuaInterface.LuaCSFunction(get_line_normal_charge), null), };

			Lua.LuaManager.RegisterLib(L, StringTable.Strings.Get(478244), typeof(Metadata.LineChargeMapTemplate), methods, fields, typeof(Metadata.Template));
		}

			/// <summary>
			/// create a new lua table
			/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int New(System.IntPtr L) {
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Only a call with no arguments builds an object; for example, a call with two
			// arguments raises an error ending in 2.
			if (count == 0) {
				Metadata.LineChargeMapTemplate obj = new Metadata.LineChargeMapTemplate();
				Lua.LuaManager.Push(L, obj);
				return 1;
			}
			LuaInterface.LuaDLL.luaL_error(L, StringTable.Strings.Get(478308) + count);

			// luaL_error raises a Lua error, so in practice this return is not reached.
			return 0;
		}

		/// <summary>
		/// get this table's class, just for debug
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int GetClassType(System.IntPtr L) {
			// Pushes the Type object itself, not an instance.
			Lua.LuaManager.Push(L, typeof(Metadata.LineChargeMapTemplate));
			return 1;
		}

		/// <summary>
		/// for debug
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int __tostring(System.IntPtr L) {
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Expects only the object, as argument 1.
			if (count == 1) {
				Metadata.LineChargeMapTemplate obj = (Metadata.LineChargeMapTemplate)Lua.LuaManager.GetNetObject(L, 1);
				string str = obj.ToString();
				LuaInterface.LuaDLL.lua_pushstring(L, str);
				return 1;
			}
			LuaInterface.LuaDLL.luaL_error(L, StringTable.Strings.Get(478436) + count);

			return 0;
		}


		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int get_line_first_charge(System.IntPtr L) {
			object o = Lua.LuaManager.GetLuaObject(L, 1);
			// A missing receiver raises a Lua error, so the cast below is not reached with null.
			if (o == null) {
				LuaInterface.LuaDLL.luaL_error(L, StringTable.Strings.Get(478578));
			}
			Metadata.LineChargeMapTemplate obj = (Metadata.LineChargeMapTemplate)o;
			Lua.LuaManager.Push(L, obj.line_first_charge);
			return 1;
		}


		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int get_line_normal_charge(System.IntPtr L) {
			object o = Lua.LuaManager.GetLuaObject(L, 1);
			// Same receiver check as the first getter, with its own message.
			if (o == null) {
				LuaInterface.LuaDLL.luaL_error(L, StringTable.Strings.Get(478676));
			}
			Metadata.LineChargeMapTemplate obj = (Metadata.LineChargeMapTemplate)o;
			Lua.LuaManager.Push(L, obj.line_normal_charge);
			return 1;
		}
	}
}
