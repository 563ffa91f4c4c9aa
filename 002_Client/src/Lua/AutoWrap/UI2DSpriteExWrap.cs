/*
 * Exposes UI2DSpriteEx to Lua. Register builds one table of callable methods and one of fields,
 * then hands both to LuaManager.RegisterLib under the Lua name UI2DSpriteEx. Each method callback
 * first checks how many values are on the Lua stack. It then reads the sprite from slot 1 and any
 * arguments from the following slots, calls the C# member, and returns how many values it pushed
 * back. Field callbacks also read the sprite from slot 1: getters push one value, and setters take
 * the new value from slot 3. A wrong argument count or a nil sprite is reported through
 * luaL_error.
 */
namespace Lua.AutoWrap
{
	public class UI2DSpriteExWrap
	{
		public UI2DSpriteExWrap()
		{
		}

		public static void Register(System.IntPtr L)
		{
			// Lua names mapped to the callbacks below. GetAtlasEx, SetAtlasEx, GetSpriteNameEx and
			// SetSpriteNameEx go through static helpers in Unique.UIEngine.ExtendedUI2DSpriteEx
			// rather than members of the sprite itself.
			Lua.LuaMethod[] regs = new Lua.LuaMethod[]
			{
				new Lua.LuaMethod("New", New),
				new Lua.LuaMethod("GetClassType", GetClassType),

				new Lua.LuaMethod("ChangeSprite", ChangeSprite),
				new Lua.LuaMethod("GetAtlasEx", GetAtlasEx),
				new Lua.LuaMethod("GetSpriteNameEx", GetSpriteNameEx),
				new Lua.LuaMethod("MakePixelPerfect", MakePixelPerfect),
				new Lua.LuaMethod("MarkAsChanged", MarkAsChanged),
				new Lua.LuaMethod("OnFill", OnFill),
				new Lua.LuaMethod("SetAtlasEx", SetAtlasEx),
				new Lua.LuaMethod("SetSpriteNameEx", SetSpriteNameEx),
				new Lua.LuaMethod("UpdateForEditor", UpdateForEditor),
			};

			// Fields registered with a null setter, sprite2D through uvRect, are read-only from
			// Lua; only spriteAtlas and spriteName can be assigned.
			Lua.LuaField[] fields = new Lua.LuaField[]
			{
				new Lua.LuaField("spriteAtlas", get_spriteAtlas, set_spriteAtlas),
				new Lua.LuaField("spriteName", get_spriteName, set_spriteName),
				new Lua.LuaField("sprite2D", get_sprite2D, null),
				new Lua.LuaField("material", get_material, null),
				new Lua.LuaField("shader", get_shader, null),
				new Lua.LuaField("mainTexture", get_mainTexture, null),
				new Lua.LuaField("premultipliedAlpha", get_premultipliedAlpha, null),
				new Lua.LuaField("drawingDimensions", get_drawingDimensions, null),
				new Lua.LuaField("uvRect", get_uvRect, null),
			};

			// Binds both tables to the CLR type under the Lua name UI2DSpriteEx, with UIWidget
			// passed as the final argument.
			LuaManager.RegisterLib(L, "UI2DSpriteEx", typeof(global::UI2DSpriteEx), regs, fields, typeof(global::UIWidget));
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int New(System.IntPtr L)
		{
			// Only a call with no arguments is accepted. UI2DSpriteEx.New() succeeds, while
			// UI2DSpriteEx:New() puts the table in slot 1, makes count 1 and reaches the error.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

		
			if (count == 0)
			{
				global::UI2DSpriteEx obj = new global::UI2DSpriteEx();
				LuaManager.Push(L, obj);
				return 1;
			}
		
			// The count is appended without a separator, so a call with two arguments gives a
			// message ending in New2.
			LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to ctor method: UI2DSpriteEx.New" + count);
			return 0;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int GetClassType(System.IntPtr L)
		{
			// Takes no arguments and never checks the stack; it pushes the System.Type for
			// UI2DSpriteEx, not an instance.
			LuaManager.Push(L, typeof(global::UI2DSpriteEx));
			return 1;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int ChangeSprite(System.IntPtr L)
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

		
			// Two slots are expected: the sprite in slot 1, as a colon call supplies it, and one
			// numeric argument in slot 2.
			if (count == 2)
			{
				global::UI2DSpriteEx obj = (global::UI2DSpriteEx)LuaManager.GetNetObject(L, 1);
				// The Lua number is cast to int, which truncates toward zero, so 3.7 becomes 3 and
				// -1.5 becomes -1.
				int arg0 = (int)LuaManager.GetNumber(L, 2);
				obj.ChangeSprite(arg0);
				// Returns 0 because ChangeSprite gives Lua no value back.
				return 0;
			}
		
			LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: UI2DSpriteEx.ChangeSprite" + count);
			return 0;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int GetAtlasEx(System.IntPtr L)
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

		
			// Only the sprite itself is expected, so any extra argument leads to the error.
			if (count == 1)
			{
				global::UI2DSpriteEx obj = (global::UI2DSpriteEx)LuaManager.GetNetObject(L, 1);
				// Reads the atlas through the static helper, with the sprite as its argument, and
				// pushes the result as the single return value.
				global::UI2DSpriteAltasEx o = global::Unique.UIEngine.ExtendedUI2DSpriteEx.GetAtlasEx(obj);
				LuaManager.Push(L, o);
				return 1;
			}
		
			LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: UI2DSpriteEx.GetAtlasEx" + count);
			return 0;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int GetSpriteNameEx(System.IntPtr L)
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

		
			if (count == 1)
			{
				global::UI2DSpriteEx obj = (global::UI2DSpriteEx)LuaManager.GetNetObject(L, 1);
				string o = global::Unique.UIEngine.ExtendedUI2DSpriteEx.GetSpriteNameEx(obj);
				// The name is pushed with lua_pushstring directly instead of through
				// LuaManager.Push.
				LuaInterface.LuaDLL.lua_pushstring(L, o);
				return 1;
			}
		
			LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: UI2DSpriteEx.GetSpriteNameEx" + count);
			return 0;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int MakePixelPerfect(System.IntPtr L)
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

		
			if (count == 1)
			{
				global::UI2DSpriteEx obj = (global::UI2DSpriteEx)LuaManager.GetNetObject(L, 1);
				// Like ChangeSprite, MarkAsChanged, OnFill and UpdateForEditor, this calls the
				// instance member on the sprite directly.
				obj.MakePixelPerfect();
				return 0;
			}
		
			LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: UI2DSpriteEx.MakePixelPerfect" + count);
			return 0;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int MarkAsChanged(System.IntPtr L)
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

		
			if (count == 1)
			{
				global::UI2DSpriteEx obj = (global::UI2DSpriteEx)LuaManager.GetNetObject(L, 1);
				obj.MarkAsChanged();
				return 0;
			}
		
			LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: UI2DSpriteEx.MarkAsChanged" + count);
			return 0;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int OnFill(System.IntPtr L)
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

		
			// Four slots are expected: the sprite, then the three lists in the order OnFill takes
			// them. Slots 2, 3 and 4 must hold BetterList objects of Vector3, Vector2 and Color32
			// respectively, because each is cast to that exact list type.
			if (count == 4)
			{
				global::UI2DSpriteEx obj = (global::UI2DSpriteEx)LuaManager.GetNetObject(L, 1);
				global::BetterList<UnityEngine.Vector3> arg0 = (global::BetterList<UnityEngine.Vector3>)LuaManager.GetNetObject(L, 2);
				global::BetterList<UnityEngine.Vector2> arg1 = (global::BetterList<UnityEngine.Vector2>)LuaManager.GetNetObject(L, 3);
				global::BetterList<UnityEngine.Color32> arg2 = (global::BetterList<UnityEngine.Color32>)LuaManager.GetNetObject(L, 4);
				obj.OnFill(arg0, arg1, arg2);
				return 0;
			}
		
			LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: UI2DSpriteEx.OnFill" + count);
			return 0;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int SetAtlasEx(System.IntPtr L)
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

		
			if (count == 2)
			{
				global::UI2DSpriteEx obj = (global::UI2DSpriteEx)LuaManager.GetNetObject(L, 1);
				// Slot 2 must hold a UI2DSpriteAltasEx object, since it is cast rather than
				// converted.
				global::UI2DSpriteAltasEx arg0 = (global::UI2DSpriteAltasEx)LuaManager.GetNetObject(L, 2);
				// Assigns through the static helper; this is the counterpart of GetAtlasEx.
				global::Unique.UIEngine.ExtendedUI2DSpriteEx.SetAtlasEx(obj, arg0);
				return 0;
			}
		
			LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: UI2DSpriteEx.SetAtlasEx" + count);
			return 0;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int SetSpriteNameEx(System.IntPtr L)
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

		
			if (count == 2)
			{
				global::UI2DSpriteEx obj = (global::UI2DSpriteEx)LuaManager.GetNetObject(L, 1);
				// Slot 2 is read as a string and passed to the helper; this is the counterpart of
				// GetSpriteNameEx.
				string arg0 = LuaManager.GetString(L, 2);
				global::Unique.UIEngine.ExtendedUI2DSpriteEx.SetSpriteNameEx(obj, arg0);
				return 0;
			}
		
			LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: UI2DSpriteEx.SetSpriteNameEx" + count);
			return 0;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int UpdateForEditor(System.IntPtr L)
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

		
			if (count == 1)
			{
				global::UI2DSpriteEx obj = (global::UI2DSpriteEx)LuaManager.GetNetObject(L, 1);
				// No arguments beyond the sprite are passed, and nothing is returned to Lua.
				obj.UpdateForEditor();
				return 0;
			}
		
			LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: UI2DSpriteEx.UpdateForEditor" + count);
			return 0;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int get_spriteAtlas(System.IntPtr L)
		{
			// Getters skip the count check and rely only on slot 1 holding the sprite. They use
			// GetLuaObject where the method callbacks use GetNetObject.
			object o = LuaManager.GetLuaObject(L, 1);

		
			// A nil receiver raises a Lua error that names the field being read.
			if (o == null) 
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index spriteAtlas on a nil value");
			}
			global::UI2DSpriteEx obj = (global::UI2DSpriteEx)o;
			// Pushes the atlas as the one return value.
			LuaManager.Push(L, obj.spriteAtlas);
		
			return 1;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int set_spriteAtlas(System.IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

		
			if (o == null) 
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index spriteAtlas on a nil value");
			}
			global::UI2DSpriteEx obj = (global::UI2DSpriteEx)o;
			// The new value is taken from slot 3, leaving slot 2 unread. It must be a
			// UI2DSpriteAltasEx, because it is cast directly.
			obj.spriteAtlas =(global::UI2DSpriteAltasEx)LuaManager.GetNetObject(L, 3);
			return 0;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int get_spriteName(System.IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

		
			if (o == null) 
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index spriteName on a nil value");
			}
			global::UI2DSpriteEx obj = (global::UI2DSpriteEx)o;
			// spriteName is pushed through the generic LuaManager.Push, whereas GetSpriteNameEx
			// reads the name through the helper and lua_pushstring.
			LuaManager.Push(L, obj.spriteName);
		
			return 1;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int set_spriteName(System.IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

		
			if (o == null) 
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index spriteName on a nil value");
			}
			global::UI2DSpriteEx obj = (global::UI2DSpriteEx)o;
			// Reads slot 3 as a string, the same slot layout as set_spriteAtlas.
			obj.spriteName = LuaManager.GetString(L, 3);
			return 0;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int get_sprite2D(System.IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

		
			if (o == null) 
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index sprite2D on a nil value");
			}
			global::UI2DSpriteEx obj = (global::UI2DSpriteEx)o;
			// sprite2D and the getters below have no setter registered, so Lua can read them but
			// has no callback for assigning them.
			LuaManager.Push(L, obj.sprite2D);
		
			return 1;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int get_material(System.IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

		
			if (o == null) 
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index material on a nil value");
			}
			global::UI2DSpriteEx obj = (global::UI2DSpriteEx)o;
			// material, shader and mainTexture are read from the sprite on every access; the
			// wrapper caches nothing.
			LuaManager.Push(L, obj.material);
		
			return 1;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int get_shader(System.IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

		
			if (o == null) 
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index shader on a nil value");
			}
			global::UI2DSpriteEx obj = (global::UI2DSpriteEx)o;
			LuaManager.Push(L, obj.shader);
		
			return 1;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int get_mainTexture(System.IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

		
			if (o == null) 
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index mainTexture on a nil value");
			}
			global::UI2DSpriteEx obj = (global::UI2DSpriteEx)o;
			LuaManager.Push(L, obj.mainTexture);
		
			return 1;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int get_premultipliedAlpha(System.IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

		
			if (o == null) 
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index premultipliedAlpha on a nil value");
			}
			global::UI2DSpriteEx obj = (global::UI2DSpriteEx)o;
			// LuaManager.Push chooses how the property's value is represented in Lua.
			LuaManager.Push(L, obj.premultipliedAlpha);
		
			return 1;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int get_drawingDimensions(System.IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

		
			if (o == null) 
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index drawingDimensions on a nil value");
			}
			global::UI2DSpriteEx obj = (global::UI2DSpriteEx)o;
			// drawingDimensions, like uvRect below, is read once per access and pushed as a single
			// value.
			LuaManager.Push(L, obj.drawingDimensions);
		
			return 1;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int get_uvRect(System.IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

		
			if (o == null) 
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index uvRect on a nil value");
			}
			global::UI2DSpriteEx obj = (global::UI2DSpriteEx)o;
			LuaManager.Push(L, obj.uvRect);
		
			return 1;
		}

	}
}
