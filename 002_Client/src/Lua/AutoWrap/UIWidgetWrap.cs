/*
 * Exposes the UI widget class to Lua scripts. Register passes a table of callable methods and a
 * table of named properties to LuaManager.RegisterLib, and every other member is a native callback
 * that Lua runs through those tables. Every method callback except GetClassType counts the values
 * on the Lua stack and picks an overload by that count. It then pulls the instance and arguments
 * out of fixed stack slots, calls the widget or the ExtendedUIWidget helpers, and pushes any
 * result back. Instance property callbacks read their target from slot 1, and setters read the new
 * value from slot 3. The class keeps no state, and Register must run before Lua can reach any
 * callback.
 */
using System;
using Lua;
using LuaInterface;
using UnityEngine;
using Unique.UIEngine;

namespace Lua.AutoWrap
{
	/// <summary>
	/// A holder for static callbacks only; it has no fields, so the empty constructor below plays
	/// no part in registration or in any callback.
	/// </summary>
	public class UIWidgetWrap
	{
		public UIWidgetWrap()
		{

		}

		/// <summary>
		/// Builds the method table and the property table, then hands both to RegisterLib in one
		/// call. That call binds them to the Lua name "UIWidget" and the C# type UIWidget, and
		/// passes UIRect as the extra type argument.
		/// </summary>
		public static void Register(IntPtr L)
		{
			// Each entry pairs the exact string Lua code will call with its C# callback. Changing
			// a string renames the method for every script without any compile error on the C#
			// side, so string and callback must be edited together.
			Lua.LuaMethod[] regs = new Lua.LuaMethod[]
			{
	            new Lua.LuaMethod("New", New),
	            new Lua.LuaMethod("GetClassType", GetClassType),
	            new Lua.LuaMethod("CalculateBounds", CalculateBounds),
	            new Lua.LuaMethod("CalculateCumulativeAlpha", CalculateCumulativeAlpha),
	            new Lua.LuaMethod("CalculateFinalAlpha", CalculateFinalAlpha),
	            new Lua.LuaMethod("CheckLayer", CheckLayer),
	            new Lua.LuaMethod("CreatePanel", CreatePanel),
	            new Lua.LuaMethod("FullCompareFunc", FullCompareFunc),
	            new Lua.LuaMethod("GetHeightEx", GetHeightEx),
	            new Lua.LuaMethod("GetSides", GetSides),
	            new Lua.LuaMethod("GetWidthEx", GetWidthEx),
	            new Lua.LuaMethod("Invalidate", Invalidate),
	            new Lua.LuaMethod("MakePixelPerfect", MakePixelPerfect),
	            new Lua.LuaMethod("MarkAsChanged", MarkAsChanged),
	            new Lua.LuaMethod("OnFill", OnFill),
	            new Lua.LuaMethod("PanelCompareFunc", PanelCompareFunc),
	            new Lua.LuaMethod("ParentHasChanged", ParentHasChanged),
	            new Lua.LuaMethod("RemoveFromPanel", RemoveFromPanel),
	            new Lua.LuaMethod("ResizeCollider", ResizeCollider),
	            new Lua.LuaMethod("SetDimensions", SetDimensions),
	            new Lua.LuaMethod("SetDimensionsEx", SetDimensionsEx),
	            new Lua.LuaMethod("SetDirty", SetDirty),
	            new Lua.LuaMethod("SetHeightEx", SetHeightEx),
	            new Lua.LuaMethod("SetRect", SetRect),
	            new Lua.LuaMethod("SetWidthEx", SetWidthEx),
	            new Lua.LuaMethod("UpdateGeometry", UpdateGeometry),
	            new Lua.LuaMethod("UpdateTransform", UpdateTransform),
	            new Lua.LuaMethod("UpdateVisibility", UpdateVisibility),
	            new Lua.LuaMethod("WriteToBuffers", WriteToBuffers),
			};

			// Each entry gives a property name, a getter and a setter. Entries with a null setter,
			// such as pivotOffset, isVisible, localCorners, minWidth or minHeight, get no write
			// callback from this table.
			Lua.LuaField[] fields = new Lua.LuaField[]
			{
	            new Lua.LuaField("onChange", get_onChange, set_onChange),
	            new Lua.LuaField("onPostFill", get_onPostFill, set_onPostFill),
	            new Lua.LuaField("mOnRender", get_mOnRender, set_mOnRender),
	            new Lua.LuaField("autoResizeBoxCollider", get_autoResizeBoxCollider, set_autoResizeBoxCollider),
	            new Lua.LuaField("hideIfOffScreen", get_hideIfOffScreen, set_hideIfOffScreen),
	            new Lua.LuaField("keepAspectRatio", get_keepAspectRatio, set_keepAspectRatio),
	            new Lua.LuaField("aspectRatio", get_aspectRatio, set_aspectRatio),
	            new Lua.LuaField("hitCheck", get_hitCheck, set_hitCheck),
	            new Lua.LuaField("panel", get_panel, set_panel),
	            new Lua.LuaField("geometry", get_geometry, set_geometry),
	            new Lua.LuaField("fillGeometry", get_fillGeometry, set_fillGeometry),
	            new Lua.LuaField("drawCall", get_drawCall, set_drawCall),
	            new Lua.LuaField("onRender", get_onRender, set_onRender),
	            new Lua.LuaField("drawRegion", get_drawRegion, set_drawRegion),
	            new Lua.LuaField("pivotOffset", get_pivotOffset, null),
	            new Lua.LuaField("width", get_width, set_width),
	            new Lua.LuaField("height", get_height, set_height),
	            new Lua.LuaField("color", get_color, set_color),
	            new Lua.LuaField("alpha", get_alpha, set_alpha),
	            new Lua.LuaField("isVisible", get_isVisible, null),
	            new Lua.LuaField("hasVertices", get_hasVertices, null),
	            new Lua.LuaField("rawPivot", get_rawPivot, set_rawPivot),
	            new Lua.LuaField("pivot", get_pivot, set_pivot),
	            new Lua.LuaField("depth", get_depth, set_depth),
	            new Lua.LuaField("raycastDepth", get_raycastDepth, null),
	            new Lua.LuaField("localCorners", get_localCorners, null),
	            new Lua.LuaField("drawingCorners", get_drawingCorners, null),
	            new Lua.LuaField("localSize", get_localSize, null),
	            new Lua.LuaField("localCenter", get_localCenter, null),
	            new Lua.LuaField("worldCorners", get_worldCorners, null),
	            new Lua.LuaField("worldCenter", get_worldCenter, null),
	            new Lua.LuaField("drawingDimensions", get_drawingDimensions, null),
	            new Lua.LuaField("material", get_material, set_material),
	            new Lua.LuaField("mainTexture", get_mainTexture, set_mainTexture),
	            new Lua.LuaField("shader", get_shader, set_shader),
	            new Lua.LuaField("hasBoxCollider", get_hasBoxCollider, null),
	            new Lua.LuaField("showHandlesWithMoveTool", get_showHandlesWithMoveTool, set_showHandlesWithMoveTool),
	            new Lua.LuaField("showHandles", get_showHandles, null),
	            new Lua.LuaField("minWidth", get_minWidth, null),
	            new Lua.LuaField("minHeight", get_minHeight, null),
	            new Lua.LuaField("border", get_border, set_border),
			};

			// Registration is the single point where the two tables take effect. A callback
			// defined in this class but left out of regs or fields is not reachable from Lua
			// through this call.
			LuaManager.RegisterLib(L, "UIWidget", typeof(global::UIWidget), regs, fields, typeof(global::UIRect));
		}


		/// <summary>
		/// The MonoPInvokeCallback attribute marks a static method that native Lua code calls back
		/// into; ahead-of-time compiled Mono builds need it for such callbacks. Only a call with no
		/// arguments builds a widget, and any argument at all goes to the error branch.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int New(IntPtr L)
		{
			// lua_gettop returns the index of the top stack slot, which equals the number of
			// values passed in. Every overload check in this class rests on this count.
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				UIWidget obj = new UIWidget();
				LuaManager.Push(L, obj);
				// The return value tells Lua how many results were pushed; here it is exactly one,
				// the new widget.
				return 1;
			}
            else
			{
				// The count is appended straight after the method name with no separator. A call
				// with one argument therefore reports "invalid arguments to method:
				// UIWidget.New1", and every other wrapper below builds its message the same way.
				LuaDLL.luaL_error(L, "invalid arguments to method: UIWidget.New" + count);
				return 0;
			}
		}


		/// <summary>
		/// Reads nothing from the stack, so it succeeds whatever the caller passes, and it always
		/// pushes the System.Type object for UIWidget.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int GetClassType(IntPtr L)
		{
			LuaManager.Push(L, typeof(global::UIWidget));
			return 1;
		}


		/// <summary>
		/// Chooses between two overloads by argument count. One value is just the widget in slot 1,
		/// which calls the parameterless form. Two values add a Transform in slot 2, which is
		/// passed to the other form. Either way, one Bounds result is pushed.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int CalculateBounds(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				global::UIWidget obj = (global::UIWidget)LuaManager.GetNetObject(L, 1);
				Bounds o = obj.CalculateBounds();
				LuaManager.Push(L, o);
				return 1;
			}
            else if (count == 2)
			{
				global::UIWidget obj = (global::UIWidget)LuaManager.GetNetObject(L, 1);
				// A direct cast, so an object in slot 2 that is not a Transform raises
				// InvalidCastException rather than a Lua argument error.
				Transform arg0 = (Transform)LuaManager.GetNetObject(L, 2);
				Bounds o = obj.CalculateBounds(arg0);
				LuaManager.Push(L, o);
				return 1;
			}
            else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: UIWidget.CalculateBounds" + count);
				return 0;
			}
		}


		/// <summary>
		/// Needs exactly two values, the widget and a number. The number is cast to int, which
		/// drops any fraction toward zero, so 2.9 becomes 2 and -0.5 becomes 0.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int CalculateCumulativeAlpha(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				global::UIWidget obj = (global::UIWidget)LuaManager.GetNetObject(L, 1);
				int arg0 = (int)LuaManager.GetNumber(L, 2);
				float o = obj.CalculateCumulativeAlpha(arg0);
				// The float result is pushed as a Lua number, so scripts see an ordinary numeric
				// value.
				LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
            else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: UIWidget.CalculateCumulativeAlpha" + count);
				return 0;
			}
		}


		/// <summary>
		/// Same shape as CalculateCumulativeAlpha: the widget in slot 1, an int truncated from the
		/// number in slot 2, and one float result pushed.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int CalculateFinalAlpha(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				global::UIWidget obj = (global::UIWidget)LuaManager.GetNetObject(L, 1);
				int arg0 = (int)LuaManager.GetNumber(L, 2);
				float o = obj.CalculateFinalAlpha(arg0);
				LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
            else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: UIWidget.CalculateFinalAlpha" + count);
				return 0;
			}
		}


		/// <summary>
		/// Takes only the widget and pushes nothing, so the return value is 0 and a Lua caller
		/// receives no results.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int CheckLayer(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				global::UIWidget obj = (global::UIWidget)LuaManager.GetNetObject(L, 1);
				obj.CheckLayer();
				return 0;
			}
            else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: UIWidget.CheckLayer" + count);
				return 0;
			}
		}


		/// <summary>
		/// Returns whatever panel CreatePanel gives back to Lua as a single pushed value.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int CreatePanel(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				global::UIWidget obj = (global::UIWidget)LuaManager.GetNetObject(L, 1);
				global::UIPanel o = obj.CreatePanel();
				LuaManager.Push(L, o);
				return 1;
			}
            else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: UIWidget.CreatePanel" + count);
				return 0;
			}
		}


		/// <summary>
		/// A static comparison, so there is no self. Both slots hold the widgets to compare, and
		/// the int result is pushed unchanged as a Lua number.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int FullCompareFunc(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				global::UIWidget arg0 = (global::UIWidget)LuaManager.GetNetObject(L, 1);
				global::UIWidget arg1 = (global::UIWidget)LuaManager.GetNetObject(L, 2);
				int o = global::UIWidget.FullCompareFunc(arg0, arg1);
				LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
            else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: UIWidget.FullCompareFunc" + count);
				return 0;
			}
		}


		/// <summary>
		/// Routes to the static helper ExtendedUIWidget.GetHeightEx with the widget as its first
		/// argument. To Lua it reads like an ordinary instance method called with colon syntax.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int GetHeightEx(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				global::UIWidget obj = (global::UIWidget)LuaManager.GetNetObject(L, 1);
				int o = global::Unique.UIEngine.ExtendedUIWidget.GetHeightEx(obj);
				LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
            else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: UIWidget.GetHeightEx" + count);
				return 0;
			}
		}


		/// <summary>
		/// Needs the widget plus a Transform. The returned Vector3 array goes back through the
		/// generic array push, so Lua receives it as one value.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int GetSides(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				global::UIWidget obj = (global::UIWidget)LuaManager.GetNetObject(L, 1);
				Transform arg0 = (Transform)LuaManager.GetNetObject(L, 2);
				Vector3[] o = obj.GetSides(arg0);
				LuaManager.Push<Vector3>(L, o);
				return 1;
			}
            else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: UIWidget.GetSides" + count);
				return 0;
			}
		}


		/// <summary>
		/// Mirrors GetHeightEx, delegating to ExtendedUIWidget.GetWidthEx and pushing the int
		/// result as a number.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int GetWidthEx(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				global::UIWidget obj = (global::UIWidget)LuaManager.GetNetObject(L, 1);
				int o = global::Unique.UIEngine.ExtendedUIWidget.GetWidthEx(obj);
				LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
            else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: UIWidget.GetWidthEx" + count);
				return 0;
			}
		}


		/// <summary>
		/// Reads the flag from slot 2 with GetBoolean before forwarding it. Exactly two values are
		/// required.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int Invalidate(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				global::UIWidget obj = (global::UIWidget)LuaManager.GetNetObject(L, 1);
				bool arg0 = LuaManager.GetBoolean(L, 2);
				obj.Invalidate(arg0);
				return 0;
			}
            else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: UIWidget.Invalidate" + count);
				return 0;
			}
		}


		/// <summary>
		/// Takes only the widget and pushes nothing; extra arguments are rejected with the
		/// count-suffixed error.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int MakePixelPerfect(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				global::UIWidget obj = (global::UIWidget)LuaManager.GetNetObject(L, 1);
				obj.MakePixelPerfect();
				return 0;
			}
            else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: UIWidget.MakePixelPerfect" + count);
				return 0;
			}
		}


		/// <summary>
		/// Takes only the widget and returns no results to Lua.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int MarkAsChanged(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				global::UIWidget obj = (global::UIWidget)LuaManager.GetNetObject(L, 1);
				obj.MarkAsChanged();
				return 0;
			}
            else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: UIWidget.MarkAsChanged" + count);
				return 0;
			}
		}


		/// <summary>
		/// Needs four values: the widget, then lists of Vector3, Vector2 and Color32 in slots 2, 3
		/// and 4. These are forwarded in that order, so swapping the lists on the Lua side fails at
		/// the casts.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int OnFill(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 4)
			{
				global::UIWidget obj = (global::UIWidget)LuaManager.GetNetObject(L, 1);
				global::BetterList<Vector3> arg0 = (global::BetterList<Vector3>)LuaManager.GetNetObject(L, 2);
				global::BetterList<Vector2> arg1 = (global::BetterList<Vector2>)LuaManager.GetNetObject(L, 3);
				global::BetterList<Color32> arg2 = (global::BetterList<Color32>)LuaManager.GetNetObject(L, 4);
				obj.OnFill(arg0, arg1, arg2);
				return 0;
			}
            else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: UIWidget.OnFill" + count);
				return 0;
			}
		}


		/// <summary>
		/// Static like FullCompareFunc: two widgets in slots 1 and 2, with the int comparison
		/// result pushed as a number.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int PanelCompareFunc(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				global::UIWidget arg0 = (global::UIWidget)LuaManager.GetNetObject(L, 1);
				global::UIWidget arg1 = (global::UIWidget)LuaManager.GetNetObject(L, 2);
				int o = global::UIWidget.PanelCompareFunc(arg0, arg1);
				LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
            else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: UIWidget.PanelCompareFunc" + count);
				return 0;
			}
		}


		/// <summary>
		/// Takes only the widget and pushes nothing.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int ParentHasChanged(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				global::UIWidget obj = (global::UIWidget)LuaManager.GetNetObject(L, 1);
				obj.ParentHasChanged();
				return 0;
			}
            else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: UIWidget.ParentHasChanged" + count);
				return 0;
			}
		}


		/// <summary>
		/// Takes only the widget and pushes nothing.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int RemoveFromPanel(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				global::UIWidget obj = (global::UIWidget)LuaManager.GetNetObject(L, 1);
				obj.RemoveFromPanel();
				return 0;
			}
            else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: UIWidget.RemoveFromPanel" + count);
				return 0;
			}
		}


		/// <summary>
		/// Takes only the widget and pushes nothing.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int ResizeCollider(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				global::UIWidget obj = (global::UIWidget)LuaManager.GetNetObject(L, 1);
				obj.ResizeCollider();
				return 0;
			}
            else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: UIWidget.ResizeCollider" + count);
				return 0;
			}
		}


		/// <summary>
		/// Three values are required: the widget, then width and height. Each is truncated to int,
		/// so (w, 120.7, 40) ends up calling SetDimensions(120, 40).
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int SetDimensions(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 3)
			{
				global::UIWidget obj = (global::UIWidget)LuaManager.GetNetObject(L, 1);
				int arg0 = (int)LuaManager.GetNumber(L, 2);
				int arg1 = (int)LuaManager.GetNumber(L, 3);
				obj.SetDimensions(arg0, arg1);
				return 0;
			}
            else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: UIWidget.SetDimensions" + count);
				return 0;
			}
		}


		/// <summary>
		/// Exposes two ExtendedUIWidget.SetDimensionsEx overloads under one Lua name. Both need
		/// three values, and the int overload is tried first through a type check.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int SetDimensionsEx(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			// The && short-circuits, so CheckTypes runs only when the count is already three. It
			// tests slots 1 to 3 against UIWidget, int and int.
			if (count == 3 && LuaManager.CheckTypes(L, 1, typeof(global::UIWidget), typeof(int), typeof(int)))
			{
				global::UIWidget arg0 = (global::UIWidget)LuaManager.GetNetObject(L, 1);
				int arg1 = (int)LuaManager.GetNumber(L, 2);
				int arg2 = (int)LuaManager.GetNumber(L, 3);
				global::Unique.UIEngine.ExtendedUIWidget.SetDimensionsEx(arg0, arg1, arg2);
				return 0;
			}
            else if (count == 3)
			{
				global::UIWidget arg0 = (global::UIWidget)LuaManager.GetNetObject(L, 1);
				float arg1 = (float)LuaManager.GetNumber(L, 2);
				float arg2 = (float)LuaManager.GetNumber(L, 3);
				global::Unique.UIEngine.ExtendedUIWidget.SetDimensionsEx(arg0, arg1, arg2);
				return 0;
			}
            else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: UIWidget.SetDimensionsEx" + count);
				return 0;
			}
		}


		/// <summary>
		/// Takes only the widget and pushes nothing.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int SetDirty(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				global::UIWidget obj = (global::UIWidget)LuaManager.GetNetObject(L, 1);
				obj.SetDirty();
				return 0;
			}
            else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: UIWidget.SetDirty" + count);
				return 0;
			}
		}


		/// <summary>
		/// Delegates to ExtendedUIWidget.SetHeightEx with the widget and a height truncated to int,
		/// and returns no results.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int SetHeightEx(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				global::UIWidget obj = (global::UIWidget)LuaManager.GetNetObject(L, 1);
				int arg0 = (int)LuaManager.GetNumber(L, 2);
				global::Unique.UIEngine.ExtendedUIWidget.SetHeightEx(obj, arg0);
				return 0;
			}
            else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: UIWidget.SetHeightEx" + count);
				return 0;
			}
		}


		/// <summary>
		/// Five values are required: the widget, then four floats from slots 2 to 5, passed to
		/// SetRect in the same order.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int SetRect(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 5)
			{
				global::UIWidget obj = (global::UIWidget)LuaManager.GetNetObject(L, 1);
				float arg0 = (float)LuaManager.GetNumber(L, 2);
				float arg1 = (float)LuaManager.GetNumber(L, 3);
				float arg2 = (float)LuaManager.GetNumber(L, 4);
				float arg3 = (float)LuaManager.GetNumber(L, 5);
				obj.SetRect(arg0, arg1, arg2, arg3);
				return 0;
			}
            else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: UIWidget.SetRect" + count);
				return 0;
			}
		}


		/// <summary>
		/// Delegates to ExtendedUIWidget.SetWidthEx with the widget and a width truncated to int.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int SetWidthEx(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				global::UIWidget obj = (global::UIWidget)LuaManager.GetNetObject(L, 1);
				int arg0 = (int)LuaManager.GetNumber(L, 2);
				global::Unique.UIEngine.ExtendedUIWidget.SetWidthEx(obj, arg0);
				return 0;
			}
            else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: UIWidget.SetWidthEx" + count);
				return 0;
			}
		}


		/// <summary>
		/// The frame number in slot 2 is truncated to int. The bool that UpdateGeometry returns is
		/// pushed with lua_pushboolean, so Lua sees a real boolean.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int UpdateGeometry(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				global::UIWidget obj = (global::UIWidget)LuaManager.GetNetObject(L, 1);
				int arg0 = (int)LuaManager.GetNumber(L, 2);
				bool o = obj.UpdateGeometry(arg0);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
            else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: UIWidget.UpdateGeometry" + count);
				return 0;
			}
		}


		/// <summary>
		/// Same shape as UpdateGeometry: an int from slot 2 and one boolean result pushed.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int UpdateTransform(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				global::UIWidget obj = (global::UIWidget)LuaManager.GetNetObject(L, 1);
				int arg0 = (int)LuaManager.GetNumber(L, 2);
				bool o = obj.UpdateTransform(arg0);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
            else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: UIWidget.UpdateTransform" + count);
				return 0;
			}
		}


		/// <summary>
		/// Three values are required. The booleans from slots 2 and 3 are passed as the first and
		/// second arguments in that order, and the bool result is pushed.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int UpdateVisibility(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 3)
			{
				global::UIWidget obj = (global::UIWidget)LuaManager.GetNetObject(L, 1);
				bool arg0 = LuaManager.GetBoolean(L, 2);
				bool arg1 = LuaManager.GetBoolean(L, 3);
				bool o = obj.UpdateVisibility(arg0, arg1);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
            else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: UIWidget.UpdateVisibility" + count);
				return 0;
			}
		}


		/// <summary>
		/// Six values are required: the widget, then five lists of Vector3, Vector2, Color32,
		/// Vector3 and Vector4 in slots 2 to 6. They are forwarded in that order.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int WriteToBuffers(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 6)
			{
				global::UIWidget obj = (global::UIWidget)LuaManager.GetNetObject(L, 1);
				global::BetterList<Vector3> arg0 = (global::BetterList<Vector3>)LuaManager.GetNetObject(L, 2);
				global::BetterList<Vector2> arg1 = (global::BetterList<Vector2>)LuaManager.GetNetObject(L, 3);
				global::BetterList<Color32> arg2 = (global::BetterList<Color32>)LuaManager.GetNetObject(L, 4);
				global::BetterList<Vector3> arg3 = (global::BetterList<Vector3>)LuaManager.GetNetObject(L, 5);
				global::BetterList<Vector4> arg4 = (global::BetterList<Vector4>)LuaManager.GetNetObject(L, 6);
				obj.WriteToBuffers(arg0, arg1, arg2, arg3, arg4);
				return 0;
			}
            else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: UIWidget.WriteToBuffers" + count);
				return 0;
			}
		}



		/// <summary>
		/// The first getter in a pattern shared by every instance property below. It fetches the
		/// target from slot 1, raises a Lua error naming the property if the lookup yields null,
		/// and otherwise pushes the current value as one result.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int get_onChange(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			// Raising here, rather than letting the cast below run, turns a null target into a
			// Lua-level message that names the property instead of a C# exception.
			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index onChange on a nil value");
			}

			global::UIWidget obj = (global::UIWidget)o;
			LuaManager.Push(L, obj.onChange);
			return 1;
		}
		/// <summary>
		/// The setter pattern shared by the rest of this class. The target comes from slot 1 and
		/// the new value from slot 3; slot 2 is not read.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int set_onChange(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index onChange on a nil value");
			}

			global::UIWidget obj = (global::UIWidget)o;
			// The delegate is cast from whatever GetNetObject returns. A null casts cleanly and
			// clears the callback, but any non-delegate object throws InvalidCastException.
			obj.onChange = (global::UIWidget.OnDimensionsChanged)LuaManager.GetNetObject(L, 3);
			return 0;
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int get_onPostFill(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index onPostFill on a nil value");
			}

			global::UIWidget obj = (global::UIWidget)o;
			LuaManager.Push(L, obj.onPostFill);
			return 1;
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int set_onPostFill(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index onPostFill on a nil value");
			}

			global::UIWidget obj = (global::UIWidget)o;
			obj.onPostFill = (global::UIWidget.OnPostFillCallback)LuaManager.GetNetObject(L, 3);
			return 0;
		}
		/// <summary>
		/// Exposes the mOnRender member directly, alongside the onRender property registered
		/// further down.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int get_mOnRender(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index mOnRender on a nil value");
			}

			global::UIWidget obj = (global::UIWidget)o;
			LuaManager.Push(L, obj.mOnRender);
			return 1;
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int set_mOnRender(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index mOnRender on a nil value");
			}

			global::UIWidget obj = (global::UIWidget)o;
			// Assigns the render callback straight to the member, so this write skips whatever
			// onRender's own setter on the widget does.
			obj.mOnRender = (global::UIDrawCall.OnRenderCallback)LuaManager.GetNetObject(L, 3);
			return 0;
		}
		/// <summary>
		/// A plain boolean property: the getter pushes it and the setter reads slot 3 with
		/// GetBoolean.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int get_autoResizeBoxCollider(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index autoResizeBoxCollider on a nil value");
			}

			global::UIWidget obj = (global::UIWidget)o;
			LuaManager.Push(L, obj.autoResizeBoxCollider);
			return 1;
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int set_autoResizeBoxCollider(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index autoResizeBoxCollider on a nil value");
			}

			global::UIWidget obj = (global::UIWidget)o;
			obj.autoResizeBoxCollider = LuaManager.GetBoolean(L, 3);
			return 0;
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int get_hideIfOffScreen(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index hideIfOffScreen on a nil value");
			}

			global::UIWidget obj = (global::UIWidget)o;
			LuaManager.Push(L, obj.hideIfOffScreen);
			return 1;
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int set_hideIfOffScreen(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index hideIfOffScreen on a nil value");
			}

			global::UIWidget obj = (global::UIWidget)o;
			obj.hideIfOffScreen = LuaManager.GetBoolean(L, 3);
			return 0;
		}
		/// <summary>
		/// The enum crosses to Lua as its integer value, so scripts compare numbers rather than
		/// names.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int get_keepAspectRatio(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index keepAspectRatio on a nil value");
			}

			global::UIWidget obj = (global::UIWidget)o;
			LuaManager.Push(L, (int)obj.keepAspectRatio);
			return 1;
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int set_keepAspectRatio(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index keepAspectRatio on a nil value");
			}

			global::UIWidget obj = (global::UIWidget)o;
			// The number is truncated to int and then cast to AspectRatioSource. A C# enum cast
			// does not check range, so a value with no named member is stored as is.
			obj.keepAspectRatio = (global::UIWidget.AspectRatioSource)(int)LuaManager.GetNumber(L, 3);
			return 0;
		}
		/// <summary>
		/// A float property: the setter narrows the Lua number to float before assigning.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int get_aspectRatio(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index aspectRatio on a nil value");
			}

			global::UIWidget obj = (global::UIWidget)o;
			LuaManager.Push(L, obj.aspectRatio);
			return 1;
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int set_aspectRatio(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index aspectRatio on a nil value");
			}

			global::UIWidget obj = (global::UIWidget)o;
			obj.aspectRatio = (float)LuaManager.GetNumber(L, 3);
			return 0;
		}
		/// <summary>
		/// Follows the same delegate-cast rule as onChange: a null clears the hit check, and a
		/// non-delegate object throws.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int get_hitCheck(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index hitCheck on a nil value");
			}

			global::UIWidget obj = (global::UIWidget)o;
			LuaManager.Push(L, obj.hitCheck);
			return 1;
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int set_hitCheck(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index hitCheck on a nil value");
			}

			global::UIWidget obj = (global::UIWidget)o;
			obj.hitCheck = (global::UIWidget.HitCheck)LuaManager.GetNetObject(L, 3);
			return 0;
		}
		/// <summary>
		/// Pushes the widget's panel reference as one value.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int get_panel(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index panel on a nil value");
			}

			global::UIWidget obj = (global::UIWidget)o;
			LuaManager.Push(L, obj.panel);
			return 1;
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int set_panel(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index panel on a nil value");
			}

			global::UIWidget obj = (global::UIWidget)o;
			// The panel is assigned from a direct cast of slot 3, so a non-UIPanel object throws
			// InvalidCastException.
			obj.panel = (global::UIPanel)LuaManager.GetNetObject(L, 3);
			return 0;
		}
		/// <summary>
		/// Exposes the widget's geometry object for both reading and replacement.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int get_geometry(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index geometry on a nil value");
			}

			global::UIWidget obj = (global::UIWidget)o;
			LuaManager.Push(L, obj.geometry);
			return 1;
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int set_geometry(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index geometry on a nil value");
			}

			global::UIWidget obj = (global::UIWidget)o;
			obj.geometry = (global::UIGeometry)LuaManager.GetNetObject(L, 3);
			return 0;
		}
		/// <summary>
		/// A boolean property read from slot 3 with GetBoolean on write.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int get_fillGeometry(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index fillGeometry on a nil value");
			}

			global::UIWidget obj = (global::UIWidget)o;
			LuaManager.Push(L, obj.fillGeometry);
			return 1;
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int set_fillGeometry(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index fillGeometry on a nil value");
			}

			global::UIWidget obj = (global::UIWidget)o;
			obj.fillGeometry = LuaManager.GetBoolean(L, 3);
			return 0;
		}
		/// <summary>
		/// Exposes the draw call reference for reading and direct assignment from slot 3.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int get_drawCall(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index drawCall on a nil value");
			}

			global::UIWidget obj = (global::UIWidget)o;
			LuaManager.Push(L, obj.drawCall);
			return 1;
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int set_drawCall(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index drawCall on a nil value");
			}

			global::UIWidget obj = (global::UIWidget)o;
			obj.drawCall = (global::UIDrawCall)LuaManager.GetNetObject(L, 3);
			return 0;
		}
		/// <summary>
		/// Reads and writes the onRender property, which takes the same callback type as mOnRender.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int get_onRender(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index onRender on a nil value");
			}

			global::UIWidget obj = (global::UIWidget)o;
			LuaManager.Push(L, obj.onRender);
			return 1;
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int set_onRender(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index onRender on a nil value");
			}

			global::UIWidget obj = (global::UIWidget)o;
			obj.onRender = (global::UIDrawCall.OnRenderCallback)LuaManager.GetNetObject(L, 3);
			return 0;
		}
		/// <summary>
		/// A Vector4 property converted through GetVector4 on write.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int get_drawRegion(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index drawRegion on a nil value");
			}

			global::UIWidget obj = (global::UIWidget)o;
			LuaManager.Push(L, obj.drawRegion);
			return 1;
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int set_drawRegion(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index drawRegion on a nil value");
			}

			global::UIWidget obj = (global::UIWidget)o;
			obj.drawRegion = LuaManager.GetVector4(L, 3);
			return 0;
		}
		/// <summary>
		/// Read-only: Register gives pivotOffset a null setter, so only this getter exists.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int get_pivotOffset(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index pivotOffset on a nil value");
			}

			global::UIWidget obj = (global::UIWidget)o;
			LuaManager.Push(L, obj.pivotOffset);
			return 1;
		}
		/// <summary>
		/// Pushes the integer width as a Lua number.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int get_width(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index width on a nil value");
			}

			global::UIWidget obj = (global::UIWidget)o;
			LuaManager.Push(L, obj.width);
			return 1;
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int set_width(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index width on a nil value");
			}

			global::UIWidget obj = (global::UIWidget)o;
			// The Lua number is truncated to int before assignment, so 99.9 sets a width of 99.
			obj.width = (int)LuaManager.GetNumber(L, 3);
			return 0;
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int get_height(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index height on a nil value");
			}

			global::UIWidget obj = (global::UIWidget)o;
			LuaManager.Push(L, obj.height);
			return 1;
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int set_height(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index height on a nil value");
			}

			global::UIWidget obj = (global::UIWidget)o;
			// Truncated like width, so -0.4 becomes a height of 0.
			obj.height = (int)LuaManager.GetNumber(L, 3);
			return 0;
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int get_color(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index color on a nil value");
			}

			global::UIWidget obj = (global::UIWidget)o;
			LuaManager.Push(L, obj.color);
			return 1;
		}
		/// <summary>
		/// The color is rebuilt from slot 3 by GetColor before assignment.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int set_color(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index color on a nil value");
			}

			global::UIWidget obj = (global::UIWidget)o;
			obj.color = LuaManager.GetColor(L, 3);
			return 0;
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int get_alpha(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index alpha on a nil value");
			}

			global::UIWidget obj = (global::UIWidget)o;
			LuaManager.Push(L, obj.alpha);
			return 1;
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int set_alpha(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index alpha on a nil value");
			}

			global::UIWidget obj = (global::UIWidget)o;
			// The number is narrowed to float and assigned as is; this wrapper applies no
			// clamping.
			obj.alpha = (float)LuaManager.GetNumber(L, 3);
			return 0;
		}
		/// <summary>
		/// Read-only and computed on the widget, so Register gives it no setter.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int get_isVisible(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index isVisible on a nil value");
			}

			global::UIWidget obj = (global::UIWidget)o;
			LuaManager.Push(L, obj.isVisible);
			return 1;
		}
		/// <summary>
		/// Read-only; Register gives it no setter.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int get_hasVertices(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index hasVertices on a nil value");
			}

			global::UIWidget obj = (global::UIWidget)o;
			LuaManager.Push(L, obj.hasVertices);
			return 1;
		}
		/// <summary>
		/// Like keepAspectRatio, the Pivot enum is pushed as its integer value.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int get_rawPivot(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index rawPivot on a nil value");
			}

			global::UIWidget obj = (global::UIWidget)o;
			LuaManager.Push(L, (int)obj.rawPivot);
			return 1;
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int set_rawPivot(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index rawPivot on a nil value");
			}

			global::UIWidget obj = (global::UIWidget)o;
			// Takes the same integer encoding as set_pivot and differs only in assigning rawPivot
			// instead of pivot.
			obj.rawPivot = (global::UIWidget.Pivot)(int)LuaManager.GetNumber(L, 3);
			return 0;
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int get_pivot(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index pivot on a nil value");
			}

			global::UIWidget obj = (global::UIWidget)o;
			LuaManager.Push(L, (int)obj.pivot);
			return 1;
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int set_pivot(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index pivot on a nil value");
			}

			global::UIWidget obj = (global::UIWidget)o;
			// Truncates to int, then casts to Pivot with no range check, so Lua must pass one of
			// the enum's integer values.
			obj.pivot = (global::UIWidget.Pivot)(int)LuaManager.GetNumber(L, 3);
			return 0;
		}
		/// <summary>
		/// Pushes the integer depth.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int get_depth(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index depth on a nil value");
			}

			global::UIWidget obj = (global::UIWidget)o;
			LuaManager.Push(L, obj.depth);
			return 1;
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int set_depth(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index depth on a nil value");
			}

			global::UIWidget obj = (global::UIWidget)o;
			// Depth is truncated to int, so 3.7 sets a depth of 3.
			obj.depth = (int)LuaManager.GetNumber(L, 3);
			return 0;
		}
		/// <summary>
		/// Read-only; Register gives it no setter.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int get_raycastDepth(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index raycastDepth on a nil value");
			}

			global::UIWidget obj = (global::UIWidget)o;
			LuaManager.Push(L, obj.raycastDepth);
			return 1;
		}
		/// <summary>
		/// The corner array is pushed through the generic array push and arrives in Lua as one
		/// value. The same applies to drawingCorners and worldCorners below.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int get_localCorners(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index localCorners on a nil value");
			}

			global::UIWidget obj = (global::UIWidget)o;
			LuaManager.Push<Vector3>(L, obj.localCorners);
			return 1;
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int get_drawingCorners(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index drawingCorners on a nil value");
			}

			global::UIWidget obj = (global::UIWidget)o;
			LuaManager.Push<Vector3>(L, obj.drawingCorners);
			return 1;
		}
		/// <summary>
		/// Read-only, like the other size and position values that follow through
		/// drawingDimensions.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int get_localSize(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index localSize on a nil value");
			}

			global::UIWidget obj = (global::UIWidget)o;
			LuaManager.Push(L, obj.localSize);
			return 1;
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int get_localCenter(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index localCenter on a nil value");
			}

			global::UIWidget obj = (global::UIWidget)o;
			LuaManager.Push(L, obj.localCenter);
			return 1;
		}
		/// <summary>
		/// Pushes the world-space corner array as one value; there is no setter.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int get_worldCorners(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index worldCorners on a nil value");
			}

			global::UIWidget obj = (global::UIWidget)o;
			LuaManager.Push<Vector3>(L, obj.worldCorners);
			return 1;
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int get_worldCenter(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index worldCenter on a nil value");
			}

			global::UIWidget obj = (global::UIWidget)o;
			LuaManager.Push(L, obj.worldCenter);
			return 1;
		}
		/// <summary>
		/// Read-only; the value is pushed as returned by the widget.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int get_drawingDimensions(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index drawingDimensions on a nil value");
			}

			global::UIWidget obj = (global::UIWidget)o;
			LuaManager.Push(L, obj.drawingDimensions);
			return 1;
		}
		/// <summary>
		/// Pushes the widget's material reference.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int get_material(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index material on a nil value");
			}

			global::UIWidget obj = (global::UIWidget)o;
			LuaManager.Push(L, obj.material);
			return 1;
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int set_material(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index material on a nil value");
			}

			global::UIWidget obj = (global::UIWidget)o;
			// A direct cast to Material, so any other object in slot 3 throws
			// InvalidCastException.
			obj.material = (Material)LuaManager.GetNetObject(L, 3);
			return 0;
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int get_mainTexture(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index mainTexture on a nil value");
			}

			global::UIWidget obj = (global::UIWidget)o;
			LuaManager.Push(L, obj.mainTexture);
			return 1;
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int set_mainTexture(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index mainTexture on a nil value");
			}

			global::UIWidget obj = (global::UIWidget)o;
			// A direct cast to Texture for the main texture.
			obj.mainTexture = (Texture)LuaManager.GetNetObject(L, 3);
			return 0;
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int get_shader(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index shader on a nil value");
			}

			global::UIWidget obj = (global::UIWidget)o;
			LuaManager.Push(L, obj.shader);
			return 1;
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int set_shader(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index shader on a nil value");
			}

			global::UIWidget obj = (global::UIWidget)o;
			// A direct cast to Shader; a null assigns null.
			obj.shader = (Shader)LuaManager.GetNetObject(L, 3);
			return 0;
		}
		/// <summary>
		/// Read-only; Register gives it no setter.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int get_hasBoxCollider(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index hasBoxCollider on a nil value");
			}

			global::UIWidget obj = (global::UIWidget)o;
			LuaManager.Push(L, obj.hasBoxCollider);
			return 1;
		}
		/// <summary>
		/// A static field, so this getter reads nothing from the stack and works the same whether
		/// it is reached from the class table or an instance.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int get_showHandlesWithMoveTool(IntPtr L)
		{
			LuaManager.Push(L, global::UIWidget.showHandlesWithMoveTool);
			return 1;
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int set_showHandlesWithMoveTool(IntPtr L)
		{
			// Still takes the new value from slot 3, though nothing is looked up in slot 1, so the
			// call layout matches the instance setters.
			global::UIWidget.showHandlesWithMoveTool = LuaManager.GetBoolean(L, 3);
			return 0;
		}
		/// <summary>
		/// Static and read-only, with no object lookup.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int get_showHandles(IntPtr L)
		{
			LuaManager.Push(L, global::UIWidget.showHandles);
			return 1;
		}
		/// <summary>
		/// Read-only; there is no setter, and the value is pushed as the widget reports it.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int get_minWidth(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index minWidth on a nil value");
			}

			global::UIWidget obj = (global::UIWidget)o;
			LuaManager.Push(L, obj.minWidth);
			return 1;
		}
		/// <summary>
		/// Read-only, mirroring minWidth.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int get_minHeight(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index minHeight on a nil value");
			}

			global::UIWidget obj = (global::UIWidget)o;
			LuaManager.Push(L, obj.minHeight);
			return 1;
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int get_border(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index border on a nil value");
			}

			global::UIWidget obj = (global::UIWidget)o;
			LuaManager.Push(L, obj.border);
			return 1;
		}
		/// <summary>
		/// Reads a Vector4 from slot 3 through GetVector4, like drawRegion.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int set_border(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index border on a nil value");
			}

			global::UIWidget obj = (global::UIWidget)o;
			obj.border = LuaManager.GetVector4(L, 3);
			return 0;
		}
	}
}
