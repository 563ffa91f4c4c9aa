/*
 * Exposes Client.Stock.MapItemLuaBean to Lua scripts as a library of callbacks that read and write
 * values on the Lua stack. Register must run first, on a live Lua state, so that LuaManager links
 * the name "Client.Stock.MapItemLuaBean" to the constructor, the ToMapItemBean conversion and
 * eight field accessors. Each callback takes the raw state pointer, pulls its inputs from fixed
 * stack slots, and returns how many results it pushed back. Field reads and writes go straight to
 * the bean's members, guarded only by a null check on the target.
 */
using Lua;
using System;
using System.Collections.Generic;
using LuaInterface;

namespace Lua.AutoWrap
{
	/// <summary>
	/// Holds no state: the constructor is empty and all behaviour lives in static callbacks that
	/// Register wires up.
	/// </summary>
	public class MapItemLuaBeanWrap
	{
		public MapItemLuaBeanWrap()
		{
			#region class


			#endregion
		}

		/// <summary>
		/// Builds a method table and a field table and hands both to LuaManager.RegisterLib with
		/// System.Object as the base type. Every field pairs a getter with a setter, so all eight
		/// are writable from Lua.
		/// </summary>
		public static void Register(IntPtr L)
		{
			LuaMethod[] regs = new LuaMethod[]
			{
				new LuaMethod("New", New),
				new LuaMethod("GetClassType", GetClassType),
				new LuaMethod("ToMapItemBean", ToMapItemBean),
			};

			// Each entry binds the name a Lua script indexes with to a getter and setter pair
			// below. Adding a bean member needs an entry here plus both callbacks.
			LuaField[] fields = new LuaField[]
			{
				new LuaField("mapId", get_mapId, set_mapId),
				new LuaField("luck", get_luck, set_luck),
				new LuaField("affixes", get_affixes, set_affixes),
				new LuaField("level", get_level, set_level),
				new LuaField("isNewGet", get_isNewGet, set_isNewGet),
				new LuaField("createTimeMS", get_createTimeMS, set_createTimeMS),
				new LuaField("itemId", get_itemId, set_itemId),
				new LuaField("difficulty", get_difficulty, set_difficulty),
			};

			LuaManager.RegisterLib(L, "Client.Stock.MapItemLuaBean", typeof(Client.Stock.MapItemLuaBean), regs, fields, typeof(System.Object));
		}

		/// <summary>
		/// Accepts only a call with no arguments. Any other count raises a Lua error whose message
		/// has the count appended without a separator, so two arguments give
		/// "...MapItemLuaBean.New2". The callback attribute lets native Lua code call this static
		/// method.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int New(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				// The new bean is pushed as the single result, which is why the method returns 1.
				Client.Stock.MapItemLuaBean obj = new Client.Stock.MapItemLuaBean();
				LuaManager.Push(L, obj);
				return 1;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.Stock.MapItemLuaBean.New" + count);
				return 0;
			}
		}

		/// <summary>
		/// Pushes the System.Type of the bean rather than an instance, as one result.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int GetClassType(IntPtr L)
		{
			LuaManager.Push(L, typeof(Client.Stock.MapItemLuaBean));
			return 1;
		}

		/// <summary>
		/// Expects exactly the bean in slot 1 and returns the converted object as its one result.
		/// Any other argument count raises a Lua error.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int ToMapItemBean(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				// GetNetObject fetches the C# object behind the Lua value in slot 1. The cast
				// throws InvalidCastException if that object is some other type.
				Client.Stock.MapItemLuaBean obj = (Client.Stock.MapItemLuaBean)LuaManager.GetNetObject(L, 1);
				// This turns the Lua-side record into its network form, LanraRel.Bean.MapItem, and
				// hands that new object back to Lua.
				LanraRel.Bean.MapItem o = obj.ToMapItemBean();
				LuaManager.Push(L, o);
				return 1;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.Stock.MapItemLuaBean.ToMapItemBean" + count);
				return 0;
			}
		}

		/// <summary>
		/// Getters receive the bean in slot 1 and push the field's current value as one result. A
		/// nil target raises a Lua error naming the field.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int get_mapId(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				// luaL_error raises a Lua error that carries this message back to the calling
				// script.
				LuaDLL.luaL_error(L, "attempt to index mapId on a nil value, arguments count : 1");
			}

			Client.Stock.MapItemLuaBean obj = (Client.Stock.MapItemLuaBean)o;
			LuaManager.Push(L, obj.mapId);
			return 1;
		}

		/// <summary>
		/// Setters receive the bean in slot 1 and the new value in slot 3, leaving slot 2 unread,
		/// which matches the count of 3 in the message. They push nothing, so they return 0.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int set_mapId(IntPtr L)
		{
			#region set


			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index mapId on a nil value, arguments count : 3");
			}

			Client.Stock.MapItemLuaBean obj = (Client.Stock.MapItemLuaBean)o;
			// The value from GetNumber is narrowed to Int32 by an explicit cast before it is
			// stored.
			obj.mapId = (Int32)LuaManager.GetNumber(L, 3);
			return 0;

			#endregion
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int get_luck(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index luck on a nil value, arguments count : 1");
			}

			Client.Stock.MapItemLuaBean obj = (Client.Stock.MapItemLuaBean)o;
			LuaManager.Push(L, obj.luck);
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int set_luck(IntPtr L)
		{
			#region set


			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index luck on a nil value, arguments count : 3");
			}

			Client.Stock.MapItemLuaBean obj = (Client.Stock.MapItemLuaBean)o;
			obj.luck = (Int32)LuaManager.GetNumber(L, 3);
			return 0;

			#endregion
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int get_affixes(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index affixes on a nil value, arguments count : 1");
			}

			Client.Stock.MapItemLuaBean obj = (Client.Stock.MapItemLuaBean)o;
			LuaManager.Push(L, obj.affixes);
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int set_affixes(IntPtr L)
		{
			#region set


			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index affixes on a nil value, arguments count : 3");
			}

			Client.Stock.MapItemLuaBean obj = (Client.Stock.MapItemLuaBean)o;
			// affixes is replaced by the list GetList_Int32 returns for slot 3, not merged with
			// the existing entries.
			obj.affixes = LuaManager.GetList_Int32(L, 3);
			return 0;

			#endregion
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int get_level(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index level on a nil value, arguments count : 1");
			}

			Client.Stock.MapItemLuaBean obj = (Client.Stock.MapItemLuaBean)o;
			LuaManager.Push(L, obj.level);
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int set_level(IntPtr L)
		{
			#region set


			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index level on a nil value, arguments count : 3");
			}

			Client.Stock.MapItemLuaBean obj = (Client.Stock.MapItemLuaBean)o;
			obj.level = (Int32)LuaManager.GetNumber(L, 3);
			return 0;

			#endregion
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int get_isNewGet(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index isNewGet on a nil value, arguments count : 1");
			}

			Client.Stock.MapItemLuaBean obj = (Client.Stock.MapItemLuaBean)o;
			LuaManager.Push(L, obj.isNewGet);
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int set_isNewGet(IntPtr L)
		{
			#region set


			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index isNewGet on a nil value, arguments count : 3");
			}

			Client.Stock.MapItemLuaBean obj = (Client.Stock.MapItemLuaBean)o;
			// isNewGet takes its value through GetBoolean rather than through a numeric read.
			obj.isNewGet = LuaManager.GetBoolean(L, 3);
			return 0;

			#endregion
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int get_createTimeMS(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index createTimeMS on a nil value, arguments count : 1");
			}

			Client.Stock.MapItemLuaBean obj = (Client.Stock.MapItemLuaBean)o;
			LuaManager.Push(L, obj.createTimeMS);
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int set_createTimeMS(IntPtr L)
		{
			#region set


			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index createTimeMS on a nil value, arguments count : 3");
			}

			Client.Stock.MapItemLuaBean obj = (Client.Stock.MapItemLuaBean)o;
			// createTimeMS is the only field cast to Int64 instead of Int32, so values above
			// 2,147,483,647 fit.
			obj.createTimeMS = (System.Int64)LuaManager.GetNumber(L, 3);
			return 0;

			#endregion
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int get_itemId(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index itemId on a nil value, arguments count : 1");
			}

			Client.Stock.MapItemLuaBean obj = (Client.Stock.MapItemLuaBean)o;
			LuaManager.Push(L, obj.itemId);
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int set_itemId(IntPtr L)
		{
			#region set


			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index itemId on a nil value, arguments count : 3");
			}

			Client.Stock.MapItemLuaBean obj = (Client.Stock.MapItemLuaBean)o;
			obj.itemId = (Int32)LuaManager.GetNumber(L, 3);
			return 0;

			#endregion
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int get_difficulty(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index difficulty on a nil value, arguments count : 1");
			}

			Client.Stock.MapItemLuaBean obj = (Client.Stock.MapItemLuaBean)o;
			LuaManager.Push(L, obj.difficulty);
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int set_difficulty(IntPtr L)
		{
			#region set


			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index difficulty on a nil value, arguments count : 3");
			}

			Client.Stock.MapItemLuaBean obj = (Client.Stock.MapItemLuaBean)o;
			// difficulty is stored from slot 3 through the same Int32 cast as mapId, luck, level
			// and itemId.
			obj.difficulty = (Int32)LuaManager.GetNumber(L, 3);
			return 0;

			#endregion
		}


	}
}
