/*
 * Exposes PetResourceTemplate objects to Lua scripts under the name Template.PetResourceTemplate.
 * Register gives RegisterLib two tables. The method table holds a zero-argument constructor, the
 * class type and a string conversion. The field table pairs each of ten Lua field names with a
 * getter and a null setter, so scripts can read these fields but this wrapper gives them no way to
 * assign them. Each callback reads its arguments from the Lua stack and returns how many values it
 * pushed back.
 */
namespace Lua.AutoWrap
{
	using System;
	using Lua;
	using LuaInterface;
	using Metadata;

	public class PetResourceTemplateWrap
	{
		public PetResourceTemplateWrap()
		{
		}

		/// <summary>
		/// This must run on a live Lua state before any script uses Template.PetResourceTemplate.
		/// Scripts look up the Lua name strings in both tables, so renaming one here breaks scripts
		/// that use the old name even though the C# member is unchanged.
		/// </summary>
		public static void Register(IntPtr L)
		{
			LuaMethod[] regs = new LuaMethod[]
			{
				new LuaMethod("New", New),
				new LuaMethod("GetClassType", GetClassType),
				new LuaMethod("__tostring", __tostring),
			};
			// Every getter below follows one pattern. It takes the wrapped object from stack slot
			// 1, raises a Lua error naming the field if that slot is nil, and otherwise pushes the
			// field value and reports one result.
			LuaField[] fields = new LuaField[]
			{
				new LuaField("name", get_name, null),
				new LuaField("show_super", get_show_super, null),
				new LuaField("icon_texture_path", get_icon_texture_path, null),
				new LuaField("icon_texture_path_shadow", get_icon_texture_path_shadow, null),
				new LuaField("model_path", get_model_path, null),
				new LuaField("base_move_speed", get_base_move_speed, null),
				new LuaField("current_move_speed", get_current_move_speed, null),
				new LuaField("scale", get_scale, null),
				new LuaField("title_height", get_title_height, null),
				new LuaField("demoroom_id", get_demoroom_id, null),
			};
			// The last argument passes Template as the parent type. The Lua name string matches
			// the one used in this class's error messages.
			LuaManager.RegisterLib(L, "Template.PetResourceTemplate", typeof(PetResourceTemplate), regs, fields, typeof(Template));
		}

		/// <summary>
		/// The callback attribute lets native Lua call this static method under ahead-of-time
		/// compilation, which is why every callback in the class is static.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int New(IntPtr L)
		{
			// lua_gettop gives the number of arguments Lua passed; a call to
			// Template.PetResourceTemplate.New() gives 0.
			int count = LuaDLL.lua_gettop(L);

			// Only the no-argument form builds an object, so New(x) with one argument reaches the
			// error below.
			if (count == 0)
			{
				PetResourceTemplate obj = new PetResourceTemplate();
				LuaManager.Push(L, obj);
				// Returning 1 tells Lua that one value, the new object, is on the stack.
				return 1;
			}

			LuaDLL.luaL_error(L, "invalid arguments to method: Template.PetResourceTemplate.New" + count);
			return 0;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int GetClassType(IntPtr L)
		{
			// Pushes the CLR Type object itself rather than an instance, and ignores any
			// arguments.
			LuaManager.Push(L, typeof(PetResourceTemplate));
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int __tostring(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			// Lua calls __tostring with the object as its single argument, so exactly one stack
			// slot is expected.
			if (count == 1)
			{
				PetResourceTemplate obj = (PetResourceTemplate)LuaManager.GetNetObject(L, 1);
				string str = obj.ToString();
				LuaDLL.lua_pushstring(L, str);
				return 1;
			}

			LuaDLL.luaL_error(L, "invalid arguments to method: Template.PetResourceTemplate.__tostring" + count);
			return 0;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int get_name(IntPtr L)
		{
			// Slot 1 holds the object being indexed, and a nil there raises a Lua error that names
			// the field.
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index name on a nil value");
			}

			PetResourceTemplate obj = (PetResourceTemplate)o;
			LuaManager.Push(L, obj.name);
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int get_show_super(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index show_super on a nil value");
			}

			PetResourceTemplate obj = (PetResourceTemplate)o;
			LuaManager.Push(L, obj.show_super);
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int get_icon_texture_path(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index icon_texture_path on a nil value");
			}

			PetResourceTemplate obj = (PetResourceTemplate)o;
			LuaManager.Push(L, obj.icon_texture_path);
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int get_icon_texture_path_shadow(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index icon_texture_path_shadow on a nil value");
			}

			PetResourceTemplate obj = (PetResourceTemplate)o;
			LuaManager.Push(L, obj.icon_texture_path_shadow);
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int get_model_path(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index model_path on a nil value");
			}

			PetResourceTemplate obj = (PetResourceTemplate)o;
			LuaManager.Push(L, obj.model_path);
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int get_base_move_speed(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index base_move_speed on a nil value");
			}

			PetResourceTemplate obj = (PetResourceTemplate)o;
			LuaManager.Push(L, obj.base_move_speed);
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int get_current_move_speed(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index current_move_speed on a nil value");
			}

			PetResourceTemplate obj = (PetResourceTemplate)o;
			LuaManager.Push(L, obj.current_move_speed);
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int get_scale(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index scale on a nil value");
			}

			PetResourceTemplate obj = (PetResourceTemplate)o;
			LuaManager.Push(L, obj.scale);
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int get_title_height(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index title_height on a nil value");
			}

			PetResourceTemplate obj = (PetResourceTemplate)o;
			LuaManager.Push(L, obj.title_height);
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int get_demoroom_id(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index demoroom_id on a nil value");
			}

			PetResourceTemplate obj = (PetResourceTemplate)o;
			// As with every getter here, the Lua value comes from whichever Push overload matches
			// the field's type. No setter is registered for this field.
			LuaManager.Push(L, obj.demoroom_id);
			return 1;
		}
	}
}
