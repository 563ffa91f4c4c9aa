/*
 * Exposes Metadata.SkillDisplayTemplate to Lua. Register hands LuaManager.RegisterLib the Lua
 * name, the C# type, a table of static callbacks and a table of field getters, and names
 * Metadata.Template as the base type. Each callback follows the Lua C-function convention: it
 * reads its arguments from the Lua stack, counted by lua_gettop, pushes its result and returns how
 * many values it pushed. Methods check the argument count first and raise a Lua error through
 * luaL_error when it does not match. Field getters take the instance from stack slot 1 and push
 * one of its members.
 */
using System;
using LuaInterface;
using Lua;

namespace Lua.AutoWrap
{

    public class SkillDisplayTemplateWrap
    {
        public SkillDisplayTemplateWrap()
		{
		}


        public static void Register(IntPtr L)
        {
			// The names on the left are the keys Lua code uses. New, GetClassType and the three
			// Get methods are called without an instance, while __tostring is the metamethod Lua
			// calls when it converts an instance to a string.
			LuaMethod[] members = new LuaMethod[]
			{
				new LuaMethod("New", New),
				new LuaMethod("GetClassType", GetClassType),
				new LuaMethod("__tostring", __tostring),
				new LuaMethod("GetSkillDescription", GetSkillDescription),
				new LuaMethod("GetSkillDisplayTemplate", GetSkillDisplayTemplate),
				new LuaMethod("GetSkillName", GetSkillName),
				
			};

            // Every field gets a getter and a null setter, so this table gives Lua no way to write
            // these members.
            LuaField[] fields = new LuaField[]
            {
				new LuaField("name", get_name, null),
				new LuaField("description", get_description, null),
				new LuaField("next_level_description", get_next_level_description, null),
				new LuaField("icon_atlas_path", get_icon_atlas_path, null),
				new LuaField("icon_sprite_name", get_icon_sprite_name, null),
				new LuaField("icon_texture_path", get_icon_texture_path, null),
				new LuaField("parameters", get_parameters, null),
				
			};

			LuaManager.RegisterLib(L, "Metadata.SkillDisplayTemplate", typeof(Metadata.SkillDisplayTemplate), members, fields, typeof(Metadata.Template));
        }


		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int New(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            // Only a call with no arguments builds an object. Any argument, even one, goes to the
            // error, and the message appends the count directly, so New(x) reports
            // "...SkillDisplayTemplate.New1".
            if (count == 0)
            {	
            	Metadata.SkillDisplayTemplate obj = new Metadata.SkillDisplayTemplate();
            	LuaManager.Push(L, obj);
				return 1;
			}
			
			LuaDLL.luaL_error(L, "invalid arguments to method: Metadata.SkillDisplayTemplate.New" + count);
			return 0;
        }
		
	
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int GetClassType(IntPtr L)
        {
            // Pushes the System.Type object itself, not an instance, so Lua receives a type
            // reference.
            LuaManager.Push(L, typeof (Metadata.SkillDisplayTemplate));
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int __tostring (IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {   
            	// Stack slot 1 holds the instance Lua is converting, and the cast expects a
            	// SkillDisplayTemplate there.
            	Metadata.SkillDisplayTemplate obj = (Metadata.SkillDisplayTemplate)LuaManager.GetNetObject(L, 1);
            	string str = obj.ToString();
				
				LuaDLL.lua_pushstring(L, str);
				return 1;
            }

            LuaDLL.luaL_error(L, "invalid arguments to method: Metadata.SkillDisplayTemplate.__tostring " + count);
			return 0;
        }

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int GetSkillDescription(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			
			if (count == 2)
			{
				// Lua numbers come back from GetNumber as floating point, and the int cast
				// truncates toward zero. A Lua value of 3.7 reaches GetSkillDescription as 3, and
				// -2.5 reaches it as -2.
				int arg0 = (int)LuaManager.GetNumber(L, 1);
				int arg1 = (int)LuaManager.GetNumber(L, 2);
				// This is a static call, so no instance is read from the stack; both slots are
				// plain numbers, passed in order.
				string o = Metadata.SkillDisplayTemplate.GetSkillDescription(arg0, arg1);
				LuaDLL.lua_pushstring(L, o);
				return 1;
			}
			
			LuaDLL.luaL_error(L, "invalid arguments to method: Metadata.SkillDisplayTemplate.GetSkillDescription" + count);
			return 0;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int GetSkillDisplayTemplate(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			
			if (count == 1)
			{
				int arg0 = (int)LuaManager.GetNumber(L, 1);
				// The template that is looked up is pushed as an object through LuaManager.Push,
				// the same route New uses for a fresh instance.
				Metadata.SkillDisplayTemplate o = Metadata.SkillDisplayTemplate.GetSkillDisplayTemplate(arg0);
				LuaManager.Push(L, o);
				return 1;
			}
			
			LuaDLL.luaL_error(L, "invalid arguments to method: Metadata.SkillDisplayTemplate.GetSkillDisplayTemplate" + count);
			return 0;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int GetSkillName(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			
			if (count == 1)
			{
				// This uses the same truncating conversion as GetSkillDescription, and it accepts
				// exactly one argument.
				int arg0 = (int)LuaManager.GetNumber(L, 1);
				string o = Metadata.SkillDisplayTemplate.GetSkillName(arg0);
				LuaDLL.lua_pushstring(L, o);
				return 1;
			}
			
			LuaDLL.luaL_error(L, "invalid arguments to method: Metadata.SkillDisplayTemplate.GetSkillName" + count);
			return 0;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int get_name(IntPtr L)
        {
			// Getters receive the instance in slot 1. A null result is reported as indexing the
			// field on a nil value before the cast below.
			object obj = LuaManager.GetLuaObject(L, 1);
	
			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index name on a nil value");
			}		
			
			Metadata.SkillDisplayTemplate self = (Metadata.SkillDisplayTemplate)obj;			
			LuaManager.Push(L, self.name);
			return 1;			
        }
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int get_description(IntPtr L)
        {
			object obj = LuaManager.GetLuaObject(L, 1);
	
			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index description on a nil value");
			}		
			
			Metadata.SkillDisplayTemplate self = (Metadata.SkillDisplayTemplate)obj;			
			LuaManager.Push(L, self.description);
			return 1;			
        }
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int get_next_level_description(IntPtr L)
        {
			object obj = LuaManager.GetLuaObject(L, 1);
	
			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index next_level_description on a nil value");
			}		
			
			Metadata.SkillDisplayTemplate self = (Metadata.SkillDisplayTemplate)obj;			
			LuaManager.Push(L, self.next_level_description);
			return 1;			
        }
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int get_icon_atlas_path(IntPtr L)
        {
			object obj = LuaManager.GetLuaObject(L, 1);
	
			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index icon_atlas_path on a nil value");
			}		
			
			Metadata.SkillDisplayTemplate self = (Metadata.SkillDisplayTemplate)obj;			
			LuaManager.Push(L, self.icon_atlas_path);
			return 1;			
        }
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int get_icon_sprite_name(IntPtr L)
        {
			object obj = LuaManager.GetLuaObject(L, 1);
	
			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index icon_sprite_name on a nil value");
			}		
			
			Metadata.SkillDisplayTemplate self = (Metadata.SkillDisplayTemplate)obj;			
			LuaManager.Push(L, self.icon_sprite_name);
			return 1;			
        }
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int get_icon_texture_path(IntPtr L)
        {
			object obj = LuaManager.GetLuaObject(L, 1);
	
			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index icon_texture_path on a nil value");
			}		
			
			Metadata.SkillDisplayTemplate self = (Metadata.SkillDisplayTemplate)obj;			
			LuaManager.Push(L, self.icon_texture_path);
			return 1;			
        }
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int get_parameters(IntPtr L)
        {
			object obj = LuaManager.GetLuaObject(L, 1);
	
			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index parameters on a nil value");
			}		
			
			Metadata.SkillDisplayTemplate self = (Metadata.SkillDisplayTemplate)obj;			
			// Uses the generic Push with float as its type argument, unlike the other getters,
			// which call Push without one.
			LuaManager.Push<float>(L, self.parameters);
			return 1;			
        }
		
    }
}
