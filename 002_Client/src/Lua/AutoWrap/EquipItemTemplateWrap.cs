/*
 * Exposes the Metadata.EquipItemTemplate class to Lua scripts as a library named
 * EquipItemTemplate. Register builds two tables, one binding Lua metamethods for construction,
 * type lookup and string conversion, and one listing eighteen read-only fields, then hands both to
 * LuaManager.RegisterLib with ItemBaseTemplate as the base type. Each callback receives the raw
 * Lua state pointer, reads its arguments from the Lua stack, pushes its result back through
 * LuaManager and returns how many values it pushed. The callbacks are private, so Register is the
 * only way scripts can reach them.
 */
namespace Lua.AutoWrap
{
	using System;
	using LuaInterface;

	/// <summary>
	/// Holds no state of its own: every callback reads what it needs from the Lua stack and the
	/// wrapped object.
	/// </summary>
	public class EquipItemTemplateWrap
	{

		public EquipItemTemplateWrap() {}
		
		/// <summary>
		/// Works on the Lua state passed as L, so it has to be called for each state that should
		/// see EquipItemTemplate.
		/// </summary>
		public static void Register(System.IntPtr L)
		{
			// Metamethod bindings: calling the library like a function reaches New, __getType
			// reaches GetClassType, and tostring on an instance reaches __tostring.
			LuaMethod[] regs = new LuaMethod []
			{
				new LuaMethod(LuaIndexes.__call, New),
				new LuaMethod(LuaIndexes.__getType, GetClassType),
				new LuaMethod(LuaIndexes.__tostring, __tostring),
			};

			// Every field pairs a Lua-visible name with a getter and a null setter, so this
			// wrapper gives scripts read access only; each name matches the C# member its getter
			// reads.
			LuaField[] fields = new LuaField[]
			{
				new LuaField("equip_type", get_equip_type, null),
				new LuaField("equip_location", get_equip_location, null),
				new LuaField("stats", get_stats, null),
				new LuaField("passive_skills", get_passive_skills, null),
				new LuaField("random_property_id", get_random_property_id, null),
				new LuaField("item_set_id", get_item_set_id, null),
				new LuaField("max_durability", get_max_durability, null),
				new LuaField("socket_max", get_socket_max, null),
				new LuaField("refine_stat_type1", get_refine_stat_type1, null),
				new LuaField("refine_stat_value1", get_refine_stat_value1, null),
				new LuaField("refine_stat_type2", get_refine_stat_type2, null),
				new LuaField("refine_stat_value2", get_refine_stat_value2, null),
				new LuaField("refine_stat_type3", get_refine_stat_type3, null),
				new LuaField("refine_stat_value3", get_refine_stat_value3, null),
				new LuaField("enchant_type", get_enchant_type, null),
				new LuaField("heirloom", get_heirloom, null),
				new LuaField("equip_grade", get_equip_grade, null),
				new LuaField("usable", get_usable, null),
			};

			// The last argument registers ItemBaseTemplate as the base type of this library.
			LuaManager.RegisterLib(L, "EquipItemTemplate", typeof(global::Metadata.EquipItemTemplate), regs, fields, typeof(global::Metadata.ItemBaseTemplate));
		}
		
		/// <summary>
		/// The attribute marks the method as callable from native code, which ahead-of-time
		/// compiled Mono targets need for a static method handed to Lua as a function pointer;
		/// every callback in this class carries it.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int New(IntPtr L)
		{
			// lua_gettop gives the number of arguments on the stack; only an empty stack creates
			// an object, and any other count falls through to the error.
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				global::Metadata.EquipItemTemplate obj = new global::Metadata.EquipItemTemplate();
				LuaManager.Push(L, obj);
				return 1;
			}
			// The count is appended without a separator, so three arguments produce a message
			// ending in New3; the return 0 below tells Lua no results were pushed.
			LuaDLL.luaL_error(L, "invalid arguments to method: EquipItemTemplate.New" + count);
			return 0;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int GetClassType(IntPtr L)
		{
			// Pushes the System.Type of the wrapped Metadata class, not of this wrapper class.
			LuaManager.Push(L, typeof(global::Metadata.EquipItemTemplate));
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int __tostring(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			// Exactly one argument, the instance being converted, is accepted; its C# ToString
			// result becomes the Lua string.
			if (count == 1)
			{
				// The cast assumes slot 1 holds an EquipItemTemplate; any other object type there
				// makes the cast throw InvalidCastException.
				global::Metadata.EquipItemTemplate self = (global::Metadata.EquipItemTemplate)LuaManager.GetNetObject(L, 1);
				string str = self.ToString();
				LuaDLL.lua_pushstring(L, str);
				return 1;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: EquipItemTemplate.__tostring" + count);
			return 0;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int get_equip_type(IntPtr L)
		{
			// Slot 1 holds the object being indexed; a nil there raises a Lua error naming the
			// field, and the same pattern repeats in each getter below.
			object o = LuaManager.GetLuaObject(L, 1);
			if (o == null)
			{
				 LuaDLL.luaL_error(L, "attempt to index equip_type on a nil value");
			}
			global::Metadata.EquipItemTemplate self = (global::Metadata.EquipItemTemplate)o;
			// Pushes the field value and returns 1, the number of results Lua receives for the
			// field read.
			LuaManager.Push(L, self.equip_type);
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int get_equip_location(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			if (o == null)
			{
				 LuaDLL.luaL_error(L, "attempt to index equip_location on a nil value");
			}
			global::Metadata.EquipItemTemplate self = (global::Metadata.EquipItemTemplate)o;
			LuaManager.Push(L, self.equip_location);
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int get_stats(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			if (o == null)
			{
				 LuaDLL.luaL_error(L, "attempt to index stats on a nil value");
			}
			global::Metadata.EquipItemTemplate self = (global::Metadata.EquipItemTemplate)o;
			// Unlike the other getters, this one calls the generic Push with the nested Stat type
			// as an explicit type argument, so LuaManager picks the overload for Stat instead of
			// resolving it from the field's declared type.
			LuaManager.Push<global::Metadata.EquipItemTemplate.Stat>(L, self.stats);
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int get_passive_skills(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			if (o == null)
			{
				 LuaDLL.luaL_error(L, "attempt to index passive_skills on a nil value");
			}
			global::Metadata.EquipItemTemplate self = (global::Metadata.EquipItemTemplate)o;
			// Pushed exactly as stored on the template; no copy or conversion happens in this
			// wrapper.
			LuaManager.Push(L, self.passive_skills);
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int get_random_property_id(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			if (o == null)
			{
				 LuaDLL.luaL_error(L, "attempt to index random_property_id on a nil value");
			}
			global::Metadata.EquipItemTemplate self = (global::Metadata.EquipItemTemplate)o;
			LuaManager.Push(L, self.random_property_id);
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int get_item_set_id(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			if (o == null)
			{
				 LuaDLL.luaL_error(L, "attempt to index item_set_id on a nil value");
			}
			global::Metadata.EquipItemTemplate self = (global::Metadata.EquipItemTemplate)o;
			LuaManager.Push(L, self.item_set_id);
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int get_max_durability(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			if (o == null)
			{
				 LuaDLL.luaL_error(L, "attempt to index max_durability on a nil value");
			}
			global::Metadata.EquipItemTemplate self = (global::Metadata.EquipItemTemplate)o;
			LuaManager.Push(L, self.max_durability);
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int get_socket_max(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			if (o == null)
			{
				 LuaDLL.luaL_error(L, "attempt to index socket_max on a nil value");
			}
			global::Metadata.EquipItemTemplate self = (global::Metadata.EquipItemTemplate)o;
			// Pushed unchanged, so a script sees the raw template value with no clamping or
			// default applied here.
			LuaManager.Push(L, self.socket_max);
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int get_refine_stat_type1(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			if (o == null)
			{
				 LuaDLL.luaL_error(L, "attempt to index refine_stat_type1 on a nil value");
			}
			global::Metadata.EquipItemTemplate self = (global::Metadata.EquipItemTemplate)o;
			// The three refine slots are exposed as separate type and value fields, numbered 1 to
			// 3, each pushed as stored with no pairing or validation in this class.
			LuaManager.Push(L, self.refine_stat_type1);
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int get_refine_stat_value1(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			if (o == null)
			{
				 LuaDLL.luaL_error(L, "attempt to index refine_stat_value1 on a nil value");
			}
			global::Metadata.EquipItemTemplate self = (global::Metadata.EquipItemTemplate)o;
			LuaManager.Push(L, self.refine_stat_value1);
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int get_refine_stat_type2(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			if (o == null)
			{
				 LuaDLL.luaL_error(L, "attempt to index refine_stat_type2 on a nil value");
			}
			global::Metadata.EquipItemTemplate self = (global::Metadata.EquipItemTemplate)o;
			LuaManager.Push(L, self.refine_stat_type2);
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int get_refine_stat_value2(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			if (o == null)
			{
				 LuaDLL.luaL_error(L, "attempt to index refine_stat_value2 on a nil value");
			}
			global::Metadata.EquipItemTemplate self = (global::Metadata.EquipItemTemplate)o;
			LuaManager.Push(L, self.refine_stat_value2);
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int get_refine_stat_type3(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			if (o == null)
			{
				 LuaDLL.luaL_error(L, "attempt to index refine_stat_type3 on a nil value");
			}
			global::Metadata.EquipItemTemplate self = (global::Metadata.EquipItemTemplate)o;
			LuaManager.Push(L, self.refine_stat_type3);
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int get_refine_stat_value3(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			if (o == null)
			{
				 LuaDLL.luaL_error(L, "attempt to index refine_stat_value3 on a nil value");
			}
			global::Metadata.EquipItemTemplate self = (global::Metadata.EquipItemTemplate)o;
			// Third and last refine value; a script reading a refine pair has to fetch type and
			// value through two separate field reads.
			LuaManager.Push(L, self.refine_stat_value3);
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int get_enchant_type(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			if (o == null)
			{
				 LuaDLL.luaL_error(L, "attempt to index enchant_type on a nil value");
			}
			global::Metadata.EquipItemTemplate self = (global::Metadata.EquipItemTemplate)o;
			LuaManager.Push(L, self.enchant_type);
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int get_heirloom(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			if (o == null)
			{
				 LuaDLL.luaL_error(L, "attempt to index heirloom on a nil value");
			}
			global::Metadata.EquipItemTemplate self = (global::Metadata.EquipItemTemplate)o;
			// Read straight from the template on each access, so a script always sees the current
			// field value rather than one captured at registration.
			LuaManager.Push(L, self.heirloom);
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int get_equip_grade(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			if (o == null)
			{
				 LuaDLL.luaL_error(L, "attempt to index equip_grade on a nil value");
			}
			global::Metadata.EquipItemTemplate self = (global::Metadata.EquipItemTemplate)o;
			LuaManager.Push(L, self.equip_grade);
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int get_usable(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			if (o == null)
			{
				 LuaDLL.luaL_error(L, "attempt to index usable on a nil value");
			}
			global::Metadata.EquipItemTemplate self = (global::Metadata.EquipItemTemplate)o;
			// Last getter; adding a field means writing a getter like this and listing it in
			// Register's fields array, since a getter missing from that array is never reached
			// from Lua.
			LuaManager.Push(L, self.usable);
			return 1;
		}

	}
}
