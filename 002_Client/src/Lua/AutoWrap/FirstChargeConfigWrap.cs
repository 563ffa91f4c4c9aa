/*
 * Exposes Metadata.FirstChargeConfig records to Lua as read-only objects. Each of the nine fields
 * is registered with a getter and a null setter, so Lua can read them but has no callback for
 * writing them. New builds an empty config, GetClassType returns the C# type, and __tostring turns
 * a config into text through ToString. Metadata.Config's type is passed to RegisterLib as the last
 * argument.
 */
using System;
using Lua;
using LuaInterface;
namespace Lua.AutoWrap
{
	public class FirstChargeConfigWrap
	{
		public FirstChargeConfigWrap()
		{
		}
		public static void Register(IntPtr L)
		{
			LuaMethod[] methods = new LuaMethod[]{
				new LuaMethod("New", New),
				new LuaMethod("GetClassType", GetClassType),
				new LuaMethod("__tostring", __tostring)};
			// Passing null as the setter leaves these fields without a write callback. Letting Lua
			// assign one takes a set_ callback that reads slot 3, as in the FashionItem wrapper,
			// plus the matching entry here.
			LuaField[] fields = new LuaField[]{
				new LuaField("chargeType", get_chargeType, null),
				new LuaField("achievementId", get_achievementId, null),
				new LuaField("firstItemId", get_firstItemId, null),
				new LuaField("firstItemBaseAttribute1Index", get_firstItemBaseAttribute1Index, null),
				new LuaField("firstItemBaseAttribute2Index", get_firstItemBaseAttribute2Index, null),
				new LuaField("firstItemRandomAttribute1Index", get_firstItemRandomAttribute1Index, null),
				new LuaField("firstItemRandomAttribute2Index", get_firstItemRandomAttribute2Index, null),
				new LuaField("otherItemId", get_otherItemId, null),
				new LuaField("otherItemCount", get_otherItemCount, null)};
			// The registered Lua name is the full dotted C# name, Metadata.FirstChargeConfig.
			LuaManager.RegisterLib(L, "Metadata.FirstChargeConfig", typeof(Metadata.FirstChargeConfig), methods, fields, typeof(Metadata.Config));
		}
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int New(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			// Only a zero-argument call creates a config. Any other count raises a Lua error with
			// the count appended, for example argc:2.
			if (count== 0)
			{
				Metadata.FirstChargeConfig obj = new Metadata.FirstChargeConfig();
				LuaManager.Push(L, obj);
				return 1;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Metadata.FirstChargeConfig.New, argc:" + count);
			}
			return 0;
		}
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int GetClassType(IntPtr L)
		{
			// Pushes the System.Type for FirstChargeConfig and reads nothing from the stack.
			LuaManager.Push(L,typeof(Metadata.FirstChargeConfig));
			return 1;
		}
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int __tostring(IntPtr L)
		{
			// Requires exactly one argument, the config in slot 1. It is fetched through
			// GetNetObject and rendered with its own ToString, and the string goes back as a
			// single result.
			int count = LuaDLL.lua_gettop(L);
			if (count == 1)
			{
				Metadata.FirstChargeConfig obj = (Metadata.FirstChargeConfig)LuaManager.GetNetObject(L, 1);
				string o = obj.ToString();
				LuaDLL.lua_pushstring(L, o);
				return 1;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Metadata.FirstChargeConfig.__tostring, argc:" + count);
			}
			return 0;
		}
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int get_chargeType(IntPtr L)
		{
			// Every getter here follows one pattern. Slot 1 must hold the config, a nil raises a
			// Lua error naming the field, and the field's value is pushed through LuaManager.Push
			// as one result.
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index chargeType on a nil value");
			}

			Metadata.FirstChargeConfig self = (Metadata.FirstChargeConfig)o;
			LuaManager.Push(L, self.chargeType);
			return 1;
		}
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int get_achievementId(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index achievementId on a nil value");
			}

			Metadata.FirstChargeConfig self = (Metadata.FirstChargeConfig)o;
			LuaManager.Push(L, self.achievementId);
			return 1;
		}
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int get_firstItemId(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index firstItemId on a nil value");
			}

			Metadata.FirstChargeConfig self = (Metadata.FirstChargeConfig)o;
			LuaManager.Push(L, self.firstItemId);
			return 1;
		}
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int get_firstItemBaseAttribute1Index(IntPtr L)
		{
			// The four attribute index getters differ only in the member they read. Adding another
			// one needs both a callback like this and its own entry in the fields array in
			// Register.
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index firstItemBaseAttribute1Index on a nil value");
			}

			Metadata.FirstChargeConfig self = (Metadata.FirstChargeConfig)o;
			LuaManager.Push(L, self.firstItemBaseAttribute1Index);
			return 1;
		}
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int get_firstItemBaseAttribute2Index(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index firstItemBaseAttribute2Index on a nil value");
			}

			Metadata.FirstChargeConfig self = (Metadata.FirstChargeConfig)o;
			LuaManager.Push(L, self.firstItemBaseAttribute2Index);
			return 1;
		}
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int get_firstItemRandomAttribute1Index(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index firstItemRandomAttribute1Index on a nil value");
			}

			Metadata.FirstChargeConfig self = (Metadata.FirstChargeConfig)o;
			LuaManager.Push(L, self.firstItemRandomAttribute1Index);
			return 1;
		}
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int get_firstItemRandomAttribute2Index(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index firstItemRandomAttribute2Index on a nil value");
			}

			Metadata.FirstChargeConfig self = (Metadata.FirstChargeConfig)o;
			LuaManager.Push(L, self.firstItemRandomAttribute2Index);
			return 1;
		}
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int get_otherItemId(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index otherItemId on a nil value");
			}

			Metadata.FirstChargeConfig self = (Metadata.FirstChargeConfig)o;
			LuaManager.Push(L, self.otherItemId);
			return 1;
		}
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int get_otherItemCount(IntPtr L)
		{
			// Returns 1 because exactly one value, the count, was pushed. A return of 0 would
			// leave the Lua caller seeing no result.
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index otherItemCount on a nil value");
			}

			Metadata.FirstChargeConfig self = (Metadata.FirstChargeConfig)o;
			LuaManager.Push(L, self.otherItemCount);
			return 1;
		}
	}
}
