/*
 * Exposes UITexture to Lua scripts. Register builds a table of callable methods and a table of
 * property accessors, then passes both to LuaManager.RegisterLib under the global name UITexture,
 * with UIBasicSprite given as the base type. Each callback reads its arguments off the Lua stack
 * of L, with the UITexture instance in slot 1. It then calls the matching member, pushes any
 * result and returns how many values it pushed. Method callbacks check the argument count first
 * and raise a Lua error when it does not match; property setters take the new value from slot 3.
 */
using System;
using Object = UnityEngine.Object;
using LuaInterface;
using Lua;
using UnityEngine;

namespace Lua.AutoWrap {
	public class UITextureWrap {
    public UITextureWrap() {}
		public static void Register(IntPtr L) {
			// Names here are the keys Lua code calls; each is bound to the static callback of the
			// same name below.
			LuaMethod[] global = new LuaMethod[] {
				new LuaMethod("New", New),
				new LuaMethod("GetClassType", GetClassType),
				new LuaMethod("MakePixelPerfect", MakePixelPerfect),
				new LuaMethod("OnFill", OnFill),
				new LuaMethod("SetMainTextureEx", SetMainTextureEx),
				new LuaMethod("SetMainTextureOffsetAndScale", SetMainTextureOffsetAndScale),
			};

			// Each entry pairs a getter with a setter; premultipliedAlpha and drawingDimensions
			// pass null as the setter, so Lua can read them but gets no setter for them.
			LuaField[] global_field = new LuaField[] {
				new LuaField("mainTexture", get_mainTexture, set_mainTexture),
				new LuaField("material", get_material, set_material),
				new LuaField("shader", get_shader, set_shader),
				new LuaField("premultipliedAlpha", get_premultipliedAlpha, null),
				new LuaField("border", get_border, set_border),
				new LuaField("uvRect", get_uvRect, set_uvRect),
				new LuaField("drawingDimensions", get_drawingDimensions, null),
				new LuaField("fixedAspect", get_fixedAspect, set_fixedAspect),
			};
			
			// Passing UIBasicSprite as the parent type lets RegisterLib link this library to the
			// base class, so members not listed here can be looked up there.
			LuaManager.RegisterLib(L, "UITexture", typeof(UITexture), global, global_field, typeof(UIBasicSprite));
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int New(IntPtr L) {
			// lua_gettop gives the number of values Lua passed; for New that must be zero, for
			// example UITexture.New() with no arguments.
			int count = LuaDLL.lua_gettop(L);

			if (count == 0) {
				UITexture obj = new UITexture();
				LuaManager.Push(L, obj);
				return 1;
			} else {
				// The argument count is appended straight after the method name in the error text,
				// so a call with two arguments reports "...UITexture.New2".
				LuaDLL.luaL_error(L, "invalid arguments to method: UITexture.New" + count);
				return 0;
			}
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int GetClassType(IntPtr L) {
			LuaManager.Push(L, typeof(UITexture));
			return 1;
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int MakePixelPerfect(IntPtr L) {
			// The count of 1 is just the instance itself, as in tex:MakePixelPerfect().
			int count = LuaDLL.lua_gettop(L);

			if (count == 1) {
				UITexture obj = (UITexture)LuaManager.GetNetObject(L, 1);
				obj.MakePixelPerfect();
				return 0;
			} else {
				LuaDLL.luaL_error(L, "invalid arguments to method: UITexture.MakePixelPerfect" + count);
				return 0;
			}
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int OnFill(IntPtr L) {
			int count = LuaDLL.lua_gettop(L);

			// Four values: the instance in slot 1, then the vertex, UV and colour lists in slots 2
			// to 4, in that order, matching the OnFill parameter order.
			if (count == 4) {
				UITexture obj = (UITexture)LuaManager.GetNetObject(L, 1);
				BetterList<Vector3> arg0;
				arg0 = (BetterList<Vector3>)LuaManager.GetNetObject(L, 2);
				BetterList<Vector2> arg1;
				arg1 = (BetterList<Vector2>)LuaManager.GetNetObject(L, 3);
				BetterList<Color32> arg2;
				arg2 = (BetterList<Color32>)LuaManager.GetNetObject(L, 4);
				obj.OnFill(arg0, arg1, arg2);
				return 0;
			} else {
				LuaDLL.luaL_error(L, "invalid arguments to method: UITexture.OnFill" + count);
				return 0;
			}
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int SetMainTextureEx(IntPtr L) {
			int count = LuaDLL.lua_gettop(L);

			// With only the instance supplied, null is passed as the texture, so
			// tex:SetMainTextureEx() and tex:SetMainTextureEx(nil) reach the same call.
			if(count == 1)
			{
				UITexture obj = (UITexture)LuaManager.GetNetObject(L, 1);
				Unique.UIEngine.ExtendedUITexture.SetMainTextureEx(obj, null);
				return 0;
			}
			else if (count == 2) {
				UITexture obj = (UITexture)LuaManager.GetNetObject(L, 1);
				Texture arg0;
				arg0 = (Texture)LuaManager.GetNetObject(L, 2);
				Unique.UIEngine.ExtendedUITexture.SetMainTextureEx(obj, arg0);
				return 0;
			} else {
				LuaDLL.luaL_error(L, "invalid arguments to method: UITexture.SetMainTextureEx" + count);
				return 0;
			}
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int SetMainTextureOffsetAndScale(IntPtr L) {
			int count = LuaDLL.lua_gettop(L);

			// Slot 2 is passed to ExtendedUITexture as the first Vector2 (offset) and slot 3 as
			// the second (scale); both are read through GetVector2 rather than as boxed objects.
			if(count == 3)
			{
				UITexture obj = (UITexture)LuaManager.GetNetObject(L, 1);
				Vector2 arg0;
				arg0 = LuaManager.GetVector2(L, 2);
				Vector2 arg1;
				arg1 = LuaManager.GetVector2(L, 3);
				Unique.UIEngine.ExtendedUITexture.SetMainTextureOffsetAndScale(obj, arg0, arg1);
				return 0;
			} else {
				LuaDLL.luaL_error(L, "invalid arguments to method: UITexture.SetMainTextureOffsetAndScale" + count);
				return 0;
			}
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int get_mainTexture(IntPtr L) {
			// Accessors use GetLuaObject instead of GetNetObject and check for null, so reading a
			// field on a nil value reports which field was being indexed.
			object obj = LuaManager.GetLuaObject(L, 1);

			if (obj == null) {
				LuaDLL.luaL_error(L, "attempt to index mainTexture on a nil value");
			}

			UITexture targetObj = (UITexture)obj;
			LuaManager.Push(L, targetObj.mainTexture);
			return 1;
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int set_mainTexture(IntPtr L) {
			object obj = LuaManager.GetLuaObject(L, 1);

			if (obj == null) {
				LuaDLL.luaL_error(L, "attempt to index mainTexture on a nil value");
			}

			UITexture targetObj = (UITexture)obj;
			// Setters read the assigned value from slot 3; slot 2 is not read here.
			targetObj.mainTexture = (Texture)LuaManager.GetNetObject(L, 3);
			return 0;
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int get_material(IntPtr L) {
			object obj = LuaManager.GetLuaObject(L, 1);

			if (obj == null) {
				LuaDLL.luaL_error(L, "attempt to index material on a nil value");
			}

			UITexture targetObj = (UITexture)obj;
			LuaManager.Push(L, targetObj.material);
			return 1;
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int set_material(IntPtr L) {
			object obj = LuaManager.GetLuaObject(L, 1);

			if (obj == null) {
				LuaDLL.luaL_error(L, "attempt to index material on a nil value");
			}

			UITexture targetObj = (UITexture)obj;
			targetObj.material = (UnityEngine.Material)LuaManager.GetNetObject(L, 3);
			return 0;
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int get_shader(IntPtr L) {
			object obj = LuaManager.GetLuaObject(L, 1);

			if (obj == null) {
				LuaDLL.luaL_error(L, "attempt to index shader on a nil value");
			}

			UITexture targetObj = (UITexture)obj;
			LuaManager.Push(L, targetObj.shader);
			return 1;
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int set_shader(IntPtr L) {
			object obj = LuaManager.GetLuaObject(L, 1);

			if (obj == null) {
				LuaDLL.luaL_error(L, "attempt to index shader on a nil value");
			}

			UITexture targetObj = (UITexture)obj;
			targetObj.shader = (UnityEngine.Shader)LuaManager.GetNetObject(L, 3);
			return 0;
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int get_premultipliedAlpha(IntPtr L) {
			object obj = LuaManager.GetLuaObject(L, 1);

			if (obj == null) {
				LuaDLL.luaL_error(L, "attempt to index premultipliedAlpha on a nil value");
			}

			UITexture targetObj = (UITexture)obj;
			LuaManager.Push(L, targetObj.premultipliedAlpha);
			return 1;
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int get_border(IntPtr L) {
			object obj = LuaManager.GetLuaObject(L, 1);

			if (obj == null) {
				LuaDLL.luaL_error(L, "attempt to index border on a nil value");
			}

			UITexture targetObj = (UITexture)obj;
			LuaManager.Push(L, targetObj.border);
			return 1;
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int set_border(IntPtr L) {
			object obj = LuaManager.GetLuaObject(L, 1);

			if (obj == null) {
				LuaDLL.luaL_error(L, "attempt to index border on a nil value");
			}

			UITexture targetObj = (UITexture)obj;
			// border is read as a Vector4 through GetVector4, one component per side.
			targetObj.border = LuaManager.GetVector4(L, 3);
			return 0;
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int get_uvRect(IntPtr L) {
			object obj = LuaManager.GetLuaObject(L, 1);

			if (obj == null) {
				LuaDLL.luaL_error(L, "attempt to index uvRect on a nil value");
			}

			UITexture targetObj = (UITexture)obj;
			LuaManager.Push(L, targetObj.uvRect);
			return 1;
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int set_uvRect(IntPtr L) {
			object obj = LuaManager.GetLuaObject(L, 1);

			if (obj == null) {
				LuaDLL.luaL_error(L, "attempt to index uvRect on a nil value");
			}

			UITexture targetObj = (UITexture)obj;
			// uvRect is a struct, so the value from slot 3 is unboxed to Rect here, and the cast
			// fails if Lua passed something else.
			targetObj.uvRect = (UnityEngine.Rect)LuaManager.GetNetObject(L, 3);
			return 0;
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int get_drawingDimensions(IntPtr L) {
			object obj = LuaManager.GetLuaObject(L, 1);

			if (obj == null) {
				LuaDLL.luaL_error(L, "attempt to index drawingDimensions on a nil value");
			}

			UITexture targetObj = (UITexture)obj;
			LuaManager.Push(L, targetObj.drawingDimensions);
			return 1;
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int get_fixedAspect(IntPtr L) {
			object obj = LuaManager.GetLuaObject(L, 1);

			if (obj == null) {
				LuaDLL.luaL_error(L, "attempt to index fixedAspect on a nil value");
			}

			UITexture targetObj = (UITexture)obj;
			LuaManager.Push(L, targetObj.fixedAspect);
			return 1;
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int set_fixedAspect(IntPtr L) {
			object obj = LuaManager.GetLuaObject(L, 1);

			if (obj == null) {
				LuaDLL.luaL_error(L, "attempt to index fixedAspect on a nil value");
			}

			UITexture targetObj = (UITexture)obj;
			// The Lua value in slot 3 is converted with GetBoolean before it is assigned.
			targetObj.fixedAspect = LuaManager.GetBoolean(L, 3);
			return 0;
		}
	}
}
