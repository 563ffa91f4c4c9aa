/*
 * Exposes Metadata.MapItemTemplate to Lua as a read-only view. Register links the name
 * "Metadata.MapItemTemplate" to a parameterless constructor, a type query, a string conversion and
 * four getters. Each callback reads its target from Lua stack slot 1 and returns the number of
 * values it pushed.
 */
using Lua;
using System;
using LuaInterface;

namespace Lua.AutoWrap
{
	public class MapItemTemplateWrap
	{
		public MapItemTemplateWrap()
		{
			#region class


			#endregion
		}

		/// <summary>
		/// Every field gets a null setter, so Lua can read minmf, maxmf, prestage and difficulty
		/// but cannot assign them. The base type passed is Metadata.ItemBaseTemplate, where the
		/// bean wrapper passes System.Object.
		/// </summary>
		public static void Register(IntPtr L)
		{
			LuaMethod[] regs = new LuaMethod[]
			{
				new LuaMethod("New", New),
				new LuaMethod("GetClassType", GetClassType),
				new LuaMethod("__tostring", __tostring),
			};

			LuaField[] fields = new LuaField[]
			{
				new LuaField("minmf", get_minmf, null),
				new LuaField("maxmf", get_maxmf, null),
				new LuaField("prestage", get_prestage, null),
				new LuaField("difficulty", get_difficulty, null),
			};

			LuaManager.RegisterLib(L, "Metadata.MapItemTemplate", typeof(Metadata.MapItemTemplate), regs, fields, typeof(Metadata.ItemBaseTemplate));
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int New(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				Metadata.MapItemTemplate obj = new Metadata.MapItemTemplate();
				LuaManager.Push(L, obj);
				return 1;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Metadata.MapItemTemplate.New" + count);
				return 0;
			}
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int GetClassType(IntPtr L)
		{
			LuaManager.Push(L, typeof(Metadata.MapItemTemplate));
			return 1;
		}

		/// <summary>
		/// Registered as __tostring, the Lua metamethod that tostring() uses, so printing a
		/// template from Lua yields the C# ToString text. The error text names ToString rather than
		/// __tostring, followed by the count.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int __tostring(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				Metadata.MapItemTemplate obj = (Metadata.MapItemTemplate)LuaManager.GetNetObject(L, 1);
				string result = obj.ToString();
				LuaDLL.lua_pushstring(L, result);
				return 1;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Metadata.MapItemTemplate.ToString" + count);
				return 0;
			}
		}

		/// <summary>
		/// Getters here follow the bean wrapper's pattern: a nil target in slot 1 raises a Lua
		/// error naming the field, and otherwise the value is pushed as one result.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int get_minmf(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index minmf on a nil value, arguments count : 1");
			}

			Metadata.MapItemTemplate obj = (Metadata.MapItemTemplate)o;
			LuaManager.Push(L, obj.minmf);
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int get_maxmf(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index maxmf on a nil value, arguments count : 1");
			}

			Metadata.MapItemTemplate obj = (Metadata.MapItemTemplate)o;
			LuaManager.Push(L, obj.maxmf);
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int get_prestage(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index prestage on a nil value, arguments count : 1");
			}

			Metadata.MapItemTemplate obj = (Metadata.MapItemTemplate)o;
			LuaManager.Push(L, obj.prestage);
			return 1;
		}

		/// <summary>
		/// This difficulty is the template's own member, separate from the writable difficulty on
		/// Client.Stock.MapItemLuaBean. Both wrappers register a getter under the same Lua name.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int get_difficulty(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index difficulty on a nil value, arguments count : 1");
			}

			Metadata.MapItemTemplate obj = (Metadata.MapItemTemplate)o;
			LuaManager.Push(L, obj.difficulty);
			return 1;
		}


	}
}
