/*
 * Exposes Metadata.ChargeTemplate to Lua. Register passes LuaManager.RegisterLib the registered
 * name, the CLR type, three callable methods, seventeen getter-only fields and Metadata.Template
 * as the parent type. Each callback is a static function that Lua invokes with its state L; it
 * reads its arguments from the Lua stack and returns how many results it pushed. New builds an
 * instance only when called with no arguments. __tostring and every getter expect the instance in
 * stack slot 1, and each getter reads its field at the moment of the call.
 */
namespace Lua.AutoWrap
{
	using System;
	using Lua;
	using LuaInterface;

    /// <summary>
    /// Lua binding for Metadata.ChargeTemplate
    /// </summary>
	public class ChargeTemplateWrap
	{
		/// <summary>
		/// The wrapper holds no state, and Register and all callbacks are static, so registration
		/// never needs an instance of this class.
		/// </summary>
		public ChargeTemplateWrap() { }
			
        /// <summary>
        /// Lua metadata table
        /// </summary>
		public static void Register(IntPtr L)
		{
		    // The strings are the keys the callbacks are registered under. __tostring is the name
		    // Lua looks up as the metamethod for tostring(), so that key must keep its exact
		    // spelling.
		    LuaMethod[] methods = new LuaMethod[]
			{
				new LuaMethod("New", New),
				new LuaMethod("GetClassType", GetClassType),
				new LuaMethod("__tostring", __tostring),
			};
		    // Each entry pairs a Lua field name with a getter and a null setter, so none of these
		    // seventeen fields gets a write callback. Each Lua name here matches the C# member
		    // that its getter reads.
		    LuaField[] fields =
		    {
		        new LuaField("cash", get_cash, null),
		        new LuaField("diamond", get_diamond, null),
		        new LuaField("given_diamond", get_given_diamond, null),
		        new LuaField("groupid", get_groupid, null),
		        new LuaField("first_given_diamond", get_first_given_diamond, null),
		        new LuaField("agent", get_agent, null),
		        new LuaField("season_card", get_season_card, null),
		        new LuaField("productid", get_productid, null),
		        new LuaField("desc", get_desc, null),
		        new LuaField("state", get_state, null),
		        new LuaField("icon", get_icon, null),
		        new LuaField("toggle", get_toggle, null),
		        new LuaField("showType", get_showType, null),
		        new LuaField("awardId", get_awardId, null),
		        new LuaField("period", get_period, null),
		        new LuaField("os", get_os, null),
		        new LuaField("original_cash", get_original_cash, null),
		    };

		    // The string is the name the binding is registered under, and the last argument passes
		    // Metadata.Template as the parent type of ChargeTemplate.
		    LuaManager.RegisterLib(L, "Metadata.ChargeTemplate", typeof(Metadata.ChargeTemplate), methods, fields, typeof(Metadata.Template));
        }

        /// <summary>
        /// Lua metadata method
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int New(IntPtr L)
		{
			
			// lua_gettop gives the number of values on the stack, which on entry is the number of
			// arguments passed to this call.
			int count = LuaDLL.lua_gettop(L);
			
			// Only a call with no arguments is accepted. Any argument makes count nonzero and
			// falls through to the error, including an implicit self from colon-call syntax. For
			// example New(5) gives count 1, and the message ends with "count: 1".
			if (count == 0)
			{
				Metadata.ChargeTemplate obj = new Metadata.ChargeTemplate();
				// Returning 1 tells Lua that one result, the new instance just pushed, is on the
				// stack.
				LuaManager.Push(L, obj);
				return 1;
			}
		    
			// luaL_error raises a Lua error, and the return 0 after it is there because the C#
			// method must return a value on every path.
			LuaDLL.luaL_error(L, "invalid arguments to method: Metadata.Tables.ChargeTemplate.New, count: " + count);
			return 0;
		}

        /// <summary>
        /// lua metadata method
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int GetClassType(IntPtr L)
		{
			// This pushes the System.Type object itself, so Lua can get the CLR type without
			// holding an instance. Any arguments on the stack are ignored.
			LuaManager.Push(L, typeof(Metadata.ChargeTemplate));
			return 1;
		}

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int __tostring(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            // tostring() delivers exactly one argument, the instance, and any other count is
            // rejected with the count in the message.
            if (count == 1)
            {
                // The object in slot 1 is cast directly, so a value of another CLR type there
                // throws InvalidCastException instead of raising a Lua error.
                Metadata.ChargeTemplate obj = (Metadata.ChargeTemplate)LuaManager.GetNetObject(L, 1);
                string s = obj.ToString();
                // The C# string from ToString is pushed as a Lua string, and it is the single
                // result that the following return 1 reports.
                LuaDLL.lua_pushstring(L, s);
                return 1;
            }

            LuaDLL.luaL_error(L, "invalid arguments to method: Metadata.Tables.ChargeTemplate.__tostring, count: " + count);
            return 0;
        }

        /// <summary>
        /// lua metadata 
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int get_cash(IntPtr L)
        {
            // Every getter below follows the same pattern. Slot 1 holds the instance being
            // indexed, and a nil instance there raises a Lua error. After that the field's value
            // is pushed as the single result.
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null)
            {
                LuaDLL.luaL_error(L, "Attempt to use a null Metadata.Tables.ChargeTemplate");
            }
            // Only null is checked before this cast, so an object of another type in slot 1 throws
            // InvalidCastException.
            Metadata.ChargeTemplate obj = (Metadata.ChargeTemplate)o;


            // Push is resolved from the declared type of cash at compile time, so the Lua value's
            // type follows that field's C# type. The same holds for each getter.
            LuaManager.Push(L, obj.cash);
            return 1;
        }
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int get_diamond(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null)
            {
                LuaDLL.luaL_error(L, "Attempt to use a null Metadata.Tables.ChargeTemplate");
            }
            Metadata.ChargeTemplate obj = (Metadata.ChargeTemplate)o;


            LuaManager.Push(L, obj.diamond);
            return 1;
        }
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int get_given_diamond(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null)
            {
                LuaDLL.luaL_error(L, "Attempt to use a null Metadata.Tables.ChargeTemplate");
            }
            Metadata.ChargeTemplate obj = (Metadata.ChargeTemplate)o;


            LuaManager.Push(L, obj.given_diamond);
            return 1;
        }
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int get_groupid(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null)
            {
                LuaDLL.luaL_error(L, "Attempt to use a null Metadata.Tables.ChargeTemplate");
            }
            Metadata.ChargeTemplate obj = (Metadata.ChargeTemplate)o;


            LuaManager.Push(L, obj.groupid);
            return 1;
        }
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int get_first_given_diamond(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null)
            {
                LuaDLL.luaL_error(L, "Attempt to use a null Metadata.Tables.ChargeTemplate");
            }
            Metadata.ChargeTemplate obj = (Metadata.ChargeTemplate)o;


            LuaManager.Push(L, obj.first_given_diamond);
            return 1;
        }
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int get_agent(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null)
            {
                LuaDLL.luaL_error(L, "Attempt to use a null Metadata.Tables.ChargeTemplate");
            }
            Metadata.ChargeTemplate obj = (Metadata.ChargeTemplate)o;


            LuaManager.Push(L, obj.agent);
            return 1;
        }
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int get_season_card(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null)
            {
                LuaDLL.luaL_error(L, "Attempt to use a null Metadata.Tables.ChargeTemplate");
            }
            Metadata.ChargeTemplate obj = (Metadata.ChargeTemplate)o;


            LuaManager.Push(L, obj.season_card);
            return 1;
        }
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int get_productid(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null)
            {
                LuaDLL.luaL_error(L, "Attempt to use a null Metadata.Tables.ChargeTemplate");
            }
            Metadata.ChargeTemplate obj = (Metadata.ChargeTemplate)o;


            LuaManager.Push(L, obj.productid);
            return 1;
        }
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int get_desc(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null)
            {
                LuaDLL.luaL_error(L, "Attempt to use a null Metadata.Tables.ChargeTemplate");
            }
            Metadata.ChargeTemplate obj = (Metadata.ChargeTemplate)o;


            // The explicit string cast makes the argument's static type string, which decides
            // which Push overload is chosen for desc.
            LuaManager.Push(L, (string)obj.desc);
            return 1;
        }
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int get_state(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null)
            {
                LuaDLL.luaL_error(L, "Attempt to use a null Metadata.Tables.ChargeTemplate");
            }
            Metadata.ChargeTemplate obj = (Metadata.ChargeTemplate)o;


            LuaManager.Push(L, obj.state);
            return 1;
        }
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int get_icon(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null)
            {
                LuaDLL.luaL_error(L, "Attempt to use a null Metadata.Tables.ChargeTemplate");
            }
            Metadata.ChargeTemplate obj = (Metadata.ChargeTemplate)o;


            LuaManager.Push(L, obj.icon);
            return 1;
        }
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int get_toggle(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null)
            {
                LuaDLL.luaL_error(L, "Attempt to use a null Metadata.Tables.ChargeTemplate");
            }
            Metadata.ChargeTemplate obj = (Metadata.ChargeTemplate)o;


            LuaManager.Push(L, obj.toggle);
            return 1;
        }
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int get_showType(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null)
            {
                LuaDLL.luaL_error(L, "Attempt to use a null Metadata.Tables.ChargeTemplate");
            }
            Metadata.ChargeTemplate obj = (Metadata.ChargeTemplate)o;


            LuaManager.Push(L, obj.showType);
            return 1;
        }
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int get_awardId(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null)
            {
                LuaDLL.luaL_error(L, "Attempt to use a null Metadata.Tables.ChargeTemplate");
            }
            Metadata.ChargeTemplate obj = (Metadata.ChargeTemplate)o;


            LuaManager.Push(L, obj.awardId);
            return 1;
        }
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int get_period(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null)
            {
                LuaDLL.luaL_error(L, "Attempt to use a null Metadata.Tables.ChargeTemplate");
            }
            Metadata.ChargeTemplate obj = (Metadata.ChargeTemplate)o;


            LuaManager.Push(L, obj.period);
            return 1;
        }
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int get_os(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null)
            {
                LuaDLL.luaL_error(L, "Attempt to use a null Metadata.Tables.ChargeTemplate");
            }
            Metadata.ChargeTemplate obj = (Metadata.ChargeTemplate)o;


            LuaManager.Push(L, obj.os);
            return 1;
        }
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int get_original_cash(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null)
            {
                LuaDLL.luaL_error(L, "Attempt to use a null Metadata.Tables.ChargeTemplate");
            }
            Metadata.ChargeTemplate obj = (Metadata.ChargeTemplate)o;


            // Like every getter here, this one leaves the object in slot 1 unchanged and pushes
            // exactly one value. original_cash is read separately from cash, and nothing in this
            // binding relates the two.
            LuaManager.Push(L, obj.original_cash);
            return 1;
        }
    }
}
