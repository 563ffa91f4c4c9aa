/*
 * Lets Lua scripts create, call and read or write UIPanel objects by pairing each Lua-visible
 * method and property name with a static callback. Register has to run first: it hands both name
 * tables, UIPanel's type and UIRect's type to LuaManager.RegisterLib, and after that Lua calls
 * land in the callbacks below. A method callback chooses a UIPanel overload only from the argument
 * count that lua_gettop reports. It converts stack slots with LuaManager helpers and returns the
 * number of values it pushed. Property callbacks share one layout, with the target object in slot
 * 1 and any new value in slot 3.
 */
namespace Lua.AutoWrap
{
	
	using System;
	using UnityEngine;
	using System.Collections.Generic;
	using Lua;
	using LuaInterface;
	
	
	/// <summary>
	/// Holds no state. Apart from the empty constructor every member is static, so the class only
	/// carries the registration tables and the callbacks they point to.
	/// </summary>
	public class UIPanelWrap
	{
		public UIPanelWrap()
		{
			
		}
		
		
		/// <summary>
		/// The string in each entry is the exact name Lua code uses, so renaming an entry breaks
		/// Lua callers even though the C# still builds. Entries must point at callbacks of the
		/// right kind: method callbacks return how many results they pushed, getters push one
		/// value, and setters push none.
		/// </summary>
		public static void Register(IntPtr L)
		{

			// Each overloaded UIPanel method appears once, because its callback picks the overload
			// from the argument count. GetDepthEx and SetDepthEx are listed here as well, even
			// though their callbacks call ExtendedUIPanel and not UIPanel, so Lua sees them as
			// ordinary panel methods.
			Lua.LuaMethod[] regs = new Lua.LuaMethod[] {
			new Lua.LuaMethod("New", New),
			new Lua.LuaMethod("GetClassType", GetClassType),
			new Lua.LuaMethod("AddWidget", AddWidget),
			new Lua.LuaMethod("Affects", Affects),
			new Lua.LuaMethod("CalculateConstrainOffset", CalculateConstrainOffset),
			new Lua.LuaMethod("CalculateFinalAlpha", CalculateFinalAlpha),
			new Lua.LuaMethod("CompareFunc", CompareFunc),
			new Lua.LuaMethod("ConstrainTargetToBounds", ConstrainTargetToBounds),
			new Lua.LuaMethod("Find", Find),
			new Lua.LuaMethod("FindDrawCall", FindDrawCall),
			new Lua.LuaMethod("GetDepthEx", GetDepthEx),
			new Lua.LuaMethod("GetSides", GetSides),
			new Lua.LuaMethod("GetViewSize", GetViewSize),
			new Lua.LuaMethod("Invalidate", Invalidate),
			new Lua.LuaMethod("IsVisible", IsVisible),
			new Lua.LuaMethod("LateUpdateManual", LateUpdateManual),
			new Lua.LuaMethod("ParentHasChanged", ParentHasChanged),
			new Lua.LuaMethod("RebuildAllDrawCalls", RebuildAllDrawCalls),
			new Lua.LuaMethod("Refresh", Refresh),
			new Lua.LuaMethod("RemoveWidget", RemoveWidget),
			new Lua.LuaMethod("SetDepthEx", SetDepthEx),
			new Lua.LuaMethod("SetDirty", SetDirty),
			new Lua.LuaMethod("SetRect", SetRect),
			new Lua.LuaMethod("SortWidgets", SortWidgets),
			};
			
			// Each entry names a getter and a setter. A null setter makes the property readable
			// only, and fourteen entries are registered that way, among them width, height and
			// finalClipRegion. The callbacks for list and nextUnusedDepth read static UIPanel
			// members, so it does not matter which panel Lua indexed.
			Lua.LuaField[] fields = new Lua.LuaField[] {
			new Lua.LuaField("list", get_list, set_list),
			new Lua.LuaField("onGeometryUpdated", get_onGeometryUpdated, set_onGeometryUpdated),
			new Lua.LuaField("showInPanelTool", get_showInPanelTool, set_showInPanelTool),
			new Lua.LuaField("generateNormals", get_generateNormals, set_generateNormals),
			new Lua.LuaField("widgetsAreStatic", get_widgetsAreStatic, set_widgetsAreStatic),
			new Lua.LuaField("cullWhileDragging", get_cullWhileDragging, set_cullWhileDragging),
			new Lua.LuaField("alwaysOnScreen", get_alwaysOnScreen, set_alwaysOnScreen),
			new Lua.LuaField("anchorOffset", get_anchorOffset, set_anchorOffset),
			new Lua.LuaField("softBorderPadding", get_softBorderPadding, set_softBorderPadding),
			new Lua.LuaField("renderQueue", get_renderQueue, set_renderQueue),
			new Lua.LuaField("startingRenderQueue", get_startingRenderQueue, set_startingRenderQueue),
			new Lua.LuaField("widgets", get_widgets, set_widgets),
			new Lua.LuaField("drawCalls", get_drawCalls, set_drawCalls),
			new Lua.LuaField("worldToLocal", get_worldToLocal, set_worldToLocal),
			new Lua.LuaField("drawCallClipRange", get_drawCallClipRange, set_drawCallClipRange),
			new Lua.LuaField("onClipMove", get_onClipMove, set_onClipMove),
			new Lua.LuaField("nextUnusedDepth", get_nextUnusedDepth, null),
			new Lua.LuaField("canBeAnchored", get_canBeAnchored, null),
			new Lua.LuaField("alpha", get_alpha, set_alpha),
			new Lua.LuaField("depth", get_depth, set_depth),
			new Lua.LuaField("sortingOrder", get_sortingOrder, set_sortingOrder),
			new Lua.LuaField("width", get_width, null),
			new Lua.LuaField("height", get_height, null),
			new Lua.LuaField("halfPixelOffset", get_halfPixelOffset, null),
			new Lua.LuaField("usedForUI", get_usedForUI, null),
			new Lua.LuaField("drawCallOffset", get_drawCallOffset, null),
			new Lua.LuaField("clipping", get_clipping, set_clipping),
			new Lua.LuaField("parentPanel", get_parentPanel, null),
			new Lua.LuaField("clipCount", get_clipCount, null),
			new Lua.LuaField("hasClipping", get_hasClipping, null),
			new Lua.LuaField("hasCumulativeClipping", get_hasCumulativeClipping, null),
			new Lua.LuaField("clipOffset", get_clipOffset, set_clipOffset),
			new Lua.LuaField("clipTexture", get_clipTexture, set_clipTexture),
			new Lua.LuaField("baseClipRegion", get_baseClipRegion, set_baseClipRegion),
			new Lua.LuaField("finalClipRegion", get_finalClipRegion, null),
			new Lua.LuaField("clipSoftness", get_clipSoftness, set_clipSoftness),
			new Lua.LuaField("localCorners", get_localCorners, null),
			new Lua.LuaField("worldCorners", get_worldCorners, null),
			new Lua.LuaField("dcActive", get_dcActive, set_dcActive),
			};

			// Registers everything under the Lua name UIPanel and passes typeof(UIRect) as the
			// last argument, next to UIPanel's own type.
			Lua.LuaManager.RegisterLib(L, "UIPanel", typeof(UIPanel), regs, fields, typeof(UIRect));
		}
		
		
		/// <summary>
		/// Creates a UIPanel only when Lua passes no arguments at all. Any argument, including the
		/// self value that colon syntax adds, makes count non-zero and leads to the error below.
		/// The new object is pushed as the single result.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int New(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			
			if (count == 0)
			{
				UIPanel obj = new UIPanel();
				Lua.LuaManager.Push(L,obj);
				return 1;
			}
			
			// The count is appended with no separator, so a call with two arguments reports "New
			// object failed.2". In the standard Lua API luaL_error raises an error and does not
			// return. The return after it is there because C# requires every code path to return a
			// value.
			LuaDLL.luaL_error(L, "New object failed." + count);
			return 0;
		}
		
		
		/// <summary>
		/// Ignores every argument and always pushes UIPanel's System.Type, so dot syntax and colon
		/// syntax both work.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int GetClassType(IntPtr L)
		{
			Lua.LuaManager.Push(L,typeof(UIPanel));
			return 1;
		}
		
		
		/// <summary>
		/// Expects the panel in slot 1 and the widget in slot 2, which is what
		/// panel:AddWidget(widget) produces, because count includes the implicit self. Nothing is
		/// pushed, so a Lua caller that assigns the result gets nil.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int AddWidget(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			
			if (count == 2)
			{
				// These are plain reference casts, so each one throws InvalidCastException when
				// the object fetched from its slot is of another type.
				UIPanel obj = (UIPanel)Lua.LuaManager.GetNetObject(L,1);
				UIWidget arg0 = (UIWidget)Lua.LuaManager.GetNetObject(L,2);
				obj.AddWidget(arg0);
				return 0;
			}
			
			// With three arguments the message reads "invalid arguments to method:
			// UIPanel.AddWidget3", because the count is joined straight onto the method name.
			// Every other method callback below builds its message the same way.
			LuaDLL.luaL_error(L, "invalid arguments to method: UIPanel.AddWidget" + count);
			
			return 0;
		}
		
		
		/// <summary>
		/// Uses the same panel and widget layout as AddWidget. The bool from UIPanel.Affects is
		/// pushed as a Lua boolean and counted as one result.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int Affects(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			
			if (count == 2)
			{
				UIPanel obj = (UIPanel)Lua.LuaManager.GetNetObject(L,1);
				UIWidget arg0 = (UIWidget)Lua.LuaManager.GetNetObject(L,2);
				bool o = obj.Affects(arg0);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			
			LuaDLL.luaL_error(L, "invalid arguments to method: UIPanel.Affects" + count);
			
			return 0;
		}
		
		
		/// <summary>
		/// Needs exactly three slots: the panel, then two Vector2 values read with GetVector2 from
		/// slots 2 and 3. The Vector3 offset computed by the panel goes back as a single pushed
		/// value.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int CalculateConstrainOffset(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			
			if (count == 3)
			{
				UIPanel obj = (UIPanel)Lua.LuaManager.GetNetObject(L,1);
				Vector2 arg0 = Lua.LuaManager.GetVector2(L,2);
				Vector2 arg1 = Lua.LuaManager.GetVector2(L,3);
				Vector3 o = obj.CalculateConstrainOffset(arg0,arg1);
				Lua.LuaManager.Push(L,o);
				return 1;
			}
			
			LuaDLL.luaL_error(L, "invalid arguments to method: UIPanel.CalculateConstrainOffset" + count);
			
			return 0;
		}
		
		
		/// <summary>
		/// Takes the panel and one number. The float result goes back through lua_pushnumber, so
		/// Lua receives an ordinary number.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int CalculateFinalAlpha(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			
			if (count == 2)
			{
				UIPanel obj = (UIPanel)Lua.LuaManager.GetNetObject(L,1);
				// When GetNumber yields a fractional value, the int cast truncates it toward zero,
				// so 12.9 reaches CalculateFinalAlpha as 12 and -0.5 as 0.
				int arg0 = (int)Lua.LuaManager.GetNumber(L,2);
				float o = obj.CalculateFinalAlpha(arg0);
				LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
			
			LuaDLL.luaL_error(L, "invalid arguments to method: UIPanel.CalculateFinalAlpha" + count);
			
			return 0;
		}
		
		
		/// <summary>
		/// Calls the static UIPanel.CompareFunc, so there is no self object and slots 1 and 2 are
		/// the two panels being compared. Exactly two slots are required, so UIPanel.CompareFunc(a,
		/// b) and a:CompareFunc(b) reach the same call. The int result is pushed as a Lua number.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int CompareFunc(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			
			if (count == 2)
			{
				UIPanel arg0 = (UIPanel)Lua.LuaManager.GetNetObject(L,1);
				UIPanel arg1 = (UIPanel)Lua.LuaManager.GetNetObject(L,2);
				int o = UIPanel.CompareFunc(arg0,arg1);
				LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
			
			LuaDLL.luaL_error(L, "invalid arguments to method: UIPanel.CompareFunc" + count);
			
			return 0;
		}
		
		
		/// <summary>
		/// The argument count chooses between two overloads. Three slots (panel, Transform,
		/// boolean) call the plain form, and four slots add a Bounds at slot 3 and call the ref
		/// form.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int ConstrainTargetToBounds(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			
			if (count == 3)
			{
				UIPanel obj = (UIPanel)Lua.LuaManager.GetNetObject(L,1);
				Transform arg0 = (Transform)Lua.LuaManager.GetNetObject(L,2);
				Boolean arg1 = Lua.LuaManager.GetBoolean(L,3);
				Boolean o = obj.ConstrainTargetToBounds(arg0,arg1);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 4)
			{
				// Bounds is a struct, so the cast unboxes a copy into arg1, and the ref call can
				// change only that local copy. This is why the updated value is pushed back as a
				// second result, for example ok, b = panel:ConstrainTargetToBounds(t, bounds,
				// true).
				UIPanel obj = (UIPanel)Lua.LuaManager.GetNetObject(L,1);
				Transform arg0 = (Transform)Lua.LuaManager.GetNetObject(L,2);
				// If GetNetObject returns null here, unboxing throws NullReferenceException. An
				// object of any other type throws InvalidCastException.
				Bounds arg1 = (Bounds)Lua.LuaManager.GetNetObject(L,3);
				Boolean arg2 = Lua.LuaManager.GetBoolean(L,4);
				Boolean o = obj.ConstrainTargetToBounds(arg0,ref arg1,arg2);
				LuaDLL.lua_pushboolean(L, o);
				Lua.LuaManager.Push(L,arg1);
				// Two results, in order: the boolean first, then the Bounds as it stands after the
				// call.
				return 2;
			}
			
			LuaDLL.luaL_error(L, "invalid arguments to method: UIPanel.ConstrainTargetToBounds" + count);
			
			return 0;
		}
		
		
		/// <summary>
		/// A static lookup with no self, so slot 1 must be the Transform to start from. With one,
		/// two or three arguments it calls the matching overload, adding a boolean at slot 2 and
		/// then an int at slot 3. A colon call on a panel would put the panel in slot 1, where the
		/// Transform cast expects something else.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int Find(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			
			if (count == 1)
			{
				Transform arg0 = (Transform)Lua.LuaManager.GetNetObject(L,1);
				UIPanel o = UIPanel.Find(arg0);
				Lua.LuaManager.Push(L,o);
				return 1;
			}
			else if (count == 2)
			{
				Transform arg0 = (Transform)Lua.LuaManager.GetNetObject(L,1);
				Boolean arg1 = Lua.LuaManager.GetBoolean(L,2);
				UIPanel o = UIPanel.Find(arg0,arg1);
				Lua.LuaManager.Push(L,o);
				return 1;
			}
			else if (count == 3)
			{
				Transform arg0 = (Transform)Lua.LuaManager.GetNetObject(L,1);
				Boolean arg1 = Lua.LuaManager.GetBoolean(L,2);
				// Int32 and int are the same type. The cast truncates a fractional Lua number, as
				// the other integer reads in this class do.
				Int32 arg2 = (int)Lua.LuaManager.GetNumber(L,3);
				UIPanel o = UIPanel.Find(arg0,arg1,arg2);
				Lua.LuaManager.Push(L,o);
				return 1;
			}
			
			LuaDLL.luaL_error(L, "invalid arguments to method: UIPanel.Find" + count);
			
			return 0;
		}
		
		
		/// <summary>
		/// Panel in slot 1, widget in slot 2. The UIDrawCall the panel returns for that widget is
		/// pushed as the only result.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int FindDrawCall(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			
			if (count == 2)
			{
				UIPanel obj = (UIPanel)Lua.LuaManager.GetNetObject(L,1);
				UIWidget arg0 = (UIWidget)Lua.LuaManager.GetNetObject(L,2);
				UIDrawCall o = obj.FindDrawCall(arg0);
				Lua.LuaManager.Push(L,o);
				return 1;
			}
			
			LuaDLL.luaL_error(L, "invalid arguments to method: UIPanel.FindDrawCall" + count);
			
			return 0;
		}
		
		
		/// <summary>
		/// Not a UIPanel member. It forwards the panel from slot 1 to the static
		/// Unique.UIEngine.ExtendedUIPanel.GetDepthEx, so panel:GetDepthEx() works from Lua like a
		/// built-in method. The Int32 result is pushed as a number.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int GetDepthEx(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			
			if (count == 1)
			{
				UIPanel arg0 = (UIPanel)Lua.LuaManager.GetNetObject(L,1);
				Int32 o = Unique.UIEngine.ExtendedUIPanel.GetDepthEx(arg0);
				LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
			
			LuaDLL.luaL_error(L, "invalid arguments to method: UIPanel.GetDepthEx" + count);
			
			return 0;
		}
		
		
		/// <summary>
		/// Takes the panel and a Transform and pushes the Vector3 array returned by
		/// UIPanel.GetSides as one value.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int GetSides(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			
			if (count == 2)
			{
				UIPanel obj = (UIPanel)Lua.LuaManager.GetNetObject(L,1);
				Transform arg0 = (Transform)Lua.LuaManager.GetNetObject(L,2);
				Vector3[] o = obj.GetSides(arg0);
				Lua.LuaManager.Push(L,o);
				return 1;
			}
			
			LuaDLL.luaL_error(L, "invalid arguments to method: UIPanel.GetSides" + count);
			
			return 0;
		}
		
		
		/// <summary>
		/// Accepts only the panel itself, with no extra arguments. The Vector2 result is pushed
		/// through LuaManager.Push.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int GetViewSize(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			
			if (count == 1)
			{
				UIPanel obj = (UIPanel)Lua.LuaManager.GetNetObject(L,1);
				Vector2 o = obj.GetViewSize();
				Lua.LuaManager.Push(L,o);
				return 1;
			}
			
			LuaDLL.luaL_error(L, "invalid arguments to method: UIPanel.GetViewSize" + count);
			
			return 0;
		}
		
		
		/// <summary>
		/// Takes the panel and one value converted with GetBoolean. Nothing is returned to Lua.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int Invalidate(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			
			if (count == 2)
			{
				UIPanel obj = (UIPanel)Lua.LuaManager.GetNetObject(L,1);
				Boolean arg0 = Lua.LuaManager.GetBoolean(L,2);
				obj.Invalidate(arg0);
				return 0;
			}
			
			LuaDLL.luaL_error(L, "invalid arguments to method: UIPanel.Invalidate" + count);
			
			return 0;
		}
		
		
		/// <summary>
		/// There are three overloads, but two of them share a count of 2, so the count alone cannot
		/// choose. CheckTypes is asked whether the slots starting at 1 hold a UIPanel and a
		/// UIWidget. If so, the widget overload runs; otherwise slot 2 is read as a Vector3. The
		/// order of the branches matters, because checking the Vector3 branch first would send
		/// widget calls to the Vector3 overload.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int IsVisible(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			
			if (count == 2 && Lua.LuaManager.CheckTypes(L,1,typeof(UIPanel),typeof(UIWidget)))
			{
				UIPanel obj = (UIPanel)Lua.LuaManager.GetNetObject(L,1);
				UIWidget arg0 = (UIWidget)Lua.LuaManager.GetNetObject(L,2);
				Boolean o = obj.IsVisible(arg0);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 2)
			{
				UIPanel obj = (UIPanel)Lua.LuaManager.GetNetObject(L,1);
				Vector3 arg0 = Lua.LuaManager.GetVector3(L,2);
				Boolean o = obj.IsVisible(arg0);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 5)
			{
				// Five slots mean the panel followed by four Vector3 points in slots 2 to 5. They
				// are passed in that order to the four-argument IsVisible.
				UIPanel obj = (UIPanel)Lua.LuaManager.GetNetObject(L,1);
				Vector3 arg0 = Lua.LuaManager.GetVector3(L,2);
				Vector3 arg1 = Lua.LuaManager.GetVector3(L,3);
				Vector3 arg2 = Lua.LuaManager.GetVector3(L,4);
				Vector3 arg3 = Lua.LuaManager.GetVector3(L,5);
				Boolean o = obj.IsVisible(arg0,arg1,arg2,arg3);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			
			LuaDLL.luaL_error(L, "invalid arguments to method: UIPanel.IsVisible" + count);
			
			return 0;
		}
		
		
		/// <summary>
		/// Static and takes no arguments, so it must be called as UIPanel.LateUpdateManual(). The
		/// call panel:LateUpdateManual() passes the panel, which makes count 1 and raises the error
		/// below.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int LateUpdateManual(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			
			if (count == 0)
			{
				UIPanel.LateUpdateManual();
				return 0;
			}
			
			LuaDLL.luaL_error(L, "invalid arguments to method: UIPanel.LateUpdateManual" + count);
			
			return 0;
		}
		
		
		/// <summary>
		/// Expects only the panel. The call runs for its side effects and nothing is pushed.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int ParentHasChanged(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			
			if (count == 1)
			{
				UIPanel obj = (UIPanel)Lua.LuaManager.GetNetObject(L,1);
				obj.ParentHasChanged();
				return 0;
			}
			
			LuaDLL.luaL_error(L, "invalid arguments to method: UIPanel.ParentHasChanged" + count);
			
			return 0;
		}
		
		
		/// <summary>
		/// Uses the same single-slot layout as ParentHasChanged. Any extra argument, even an
		/// explicit nil, raises the error, because lua_gettop counts it.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int RebuildAllDrawCalls(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			
			if (count == 1)
			{
				UIPanel obj = (UIPanel)Lua.LuaManager.GetNetObject(L,1);
				obj.RebuildAllDrawCalls();
				return 0;
			}
			
			LuaDLL.luaL_error(L, "invalid arguments to method: UIPanel.RebuildAllDrawCalls" + count);
			
			return 0;
		}
		
		
		/// <summary>
		/// Panel only. It returns zero results, so a Lua caller that assigns the result receives
		/// nil.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int Refresh(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			
			if (count == 1)
			{
				UIPanel obj = (UIPanel)Lua.LuaManager.GetNetObject(L,1);
				obj.Refresh();
				return 0;
			}
			
			LuaDLL.luaL_error(L, "invalid arguments to method: UIPanel.Refresh" + count);
			
			return 0;
		}
		
		
		/// <summary>
		/// The counterpart of AddWidget: panel in slot 1, widget in slot 2, no result.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int RemoveWidget(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			
			if (count == 2)
			{
				UIPanel obj = (UIPanel)Lua.LuaManager.GetNetObject(L,1);
				UIWidget arg0 = (UIWidget)Lua.LuaManager.GetNetObject(L,2);
				obj.RemoveWidget(arg0);
				return 0;
			}
			
			LuaDLL.luaL_error(L, "invalid arguments to method: UIPanel.RemoveWidget" + count);
			
			return 0;
		}
		
		
		/// <summary>
		/// Forwards to ExtendedUIPanel.SetDepthEx in the same way GetDepthEx does. The depth
		/// arrives as a Lua number and is cast to Int32, so 3.8 becomes 3.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int SetDepthEx(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			
			if (count == 2)
			{
				UIPanel arg0 = (UIPanel)Lua.LuaManager.GetNetObject(L,1);
				Int32 arg1 = (int)Lua.LuaManager.GetNumber(L,2);
				Unique.UIEngine.ExtendedUIPanel.SetDepthEx(arg0,arg1);
				return 0;
			}
			
			LuaDLL.luaL_error(L, "invalid arguments to method: UIPanel.SetDepthEx" + count);
			
			return 0;
		}
		
		
		/// <summary>
		/// Panel only. It calls SetDirty and pushes nothing.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int SetDirty(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			
			if (count == 1)
			{
				UIPanel obj = (UIPanel)Lua.LuaManager.GetNetObject(L,1);
				obj.SetDirty();
				return 0;
			}
			
			LuaDLL.luaL_error(L, "invalid arguments to method: UIPanel.SetDirty" + count);
			
			return 0;
		}
		
		
		/// <summary>
		/// Takes the panel plus four numbers in slots 2 to 5. Each number is narrowed to float and
		/// passed to SetRect in slot order. Passing fewer than four numbers raises the error; no
		/// defaults are filled in.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int SetRect(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			
			if (count == 5)
			{
				UIPanel obj = (UIPanel)Lua.LuaManager.GetNetObject(L,1);
				float arg0 = (float)Lua.LuaManager.GetNumber(L,2);
				float arg1 = (float)Lua.LuaManager.GetNumber(L,3);
				float arg2 = (float)Lua.LuaManager.GetNumber(L,4);
				float arg3 = (float)Lua.LuaManager.GetNumber(L,5);
				obj.SetRect(arg0,arg1,arg2,arg3);
				return 0;
			}
			
			LuaDLL.luaL_error(L, "invalid arguments to method: UIPanel.SetRect" + count);
			
			return 0;
		}
		
		
		/// <summary>
		/// Panel only. The sorting happens inside UIPanel and no value is pushed back.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int SortWidgets(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			
			if (count == 1)
			{
				UIPanel obj = (UIPanel)Lua.LuaManager.GetNetObject(L,1);
				obj.SortWidgets();
				return 0;
			}
			
			LuaDLL.luaL_error(L, "invalid arguments to method: UIPanel.SortWidgets" + count);
			
			return 0;
		}
		
		
		/// <summary>
		/// Reads the static UIPanel.list without looking at the stack at all, so UIPanel.list and
		/// panel.list both read the same static member.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int get_list(IntPtr L)
		{
			Lua.LuaManager.Push(L,UIPanel.list);
			return 1;
		}
		
		
		/// <summary>
		/// Reads only slot 3. Slot 1, the object being indexed, is ignored because list is static.
		/// The List&lt;UIPanel&gt; that arrives replaces the static reference for every panel at
		/// once.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int set_list(IntPtr L)
		{
			UIPanel.list = (List<UIPanel>)Lua.LuaManager.GetNetObject(L,3);
			return 0;
		}
		
		
		/// <summary>
		/// All the instance getters below follow this pattern. GetLuaObject fetches slot 1, and a
		/// null result raises a Lua error that names the property. Only a non-null object is cast
		/// and read.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int get_onGeometryUpdated(System.IntPtr L)
		{
			object obj = Lua.LuaManager.GetLuaObject(L,1);
			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index onGeometryUpdated on a nil value");
			}
			UIPanel o = (UIPanel)obj;
			Lua.LuaManager.Push(L,o.onGeometryUpdated);
			return 1;
		}
		
		
		/// <summary>
		/// All the instance setters below follow this pattern: target from slot 1, new value from
		/// slot 3, and slot 2 left unread. Plain assignment replaces the whole delegate, so any
		/// handlers combined into it earlier are dropped.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int set_onGeometryUpdated(System.IntPtr L)
		{
			object obj = Lua.LuaManager.GetLuaObject(L,1);
			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index onGeometryUpdated on a nil value");
			}
			UIPanel o = (UIPanel)obj;
			o.onGeometryUpdated =  (UIPanel.OnGeometryUpdated)Lua.LuaManager.GetNetObject(L,3);
			return 0;
		}
		
		
		
		
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int get_showInPanelTool(System.IntPtr L)
		{
			object obj = Lua.LuaManager.GetLuaObject(L,1);
			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index showInPanelTool on a nil value");
			}
			UIPanel o = (UIPanel)obj;
			Lua.LuaManager.Push(L,o.showInPanelTool);
			return 1;
		}
		
		
		/// <summary>
		/// The boolean setters from here through softBorderPadding all have this shape. Slot 3 goes
		/// through GetBoolean and is stored directly, and this callback makes no further check.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int set_showInPanelTool(System.IntPtr L)
		{
			object obj = Lua.LuaManager.GetLuaObject(L,1);
			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index showInPanelTool on a nil value");
			}
			UIPanel o = (UIPanel)obj;
			o.showInPanelTool =  Lua.LuaManager.GetBoolean(L,3);
			return 0;
		}
		
		
		
		
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int get_generateNormals(System.IntPtr L)
		{
			object obj = Lua.LuaManager.GetLuaObject(L,1);
			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index generateNormals on a nil value");
			}
			UIPanel o = (UIPanel)obj;
			Lua.LuaManager.Push(L,o.generateNormals);
			return 1;
		}
		
		
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int set_generateNormals(System.IntPtr L)
		{
			object obj = Lua.LuaManager.GetLuaObject(L,1);
			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index generateNormals on a nil value");
			}
			UIPanel o = (UIPanel)obj;
			o.generateNormals =  Lua.LuaManager.GetBoolean(L,3);
			return 0;
		}
		
		
		
		
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int get_widgetsAreStatic(System.IntPtr L)
		{
			object obj = Lua.LuaManager.GetLuaObject(L,1);
			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index widgetsAreStatic on a nil value");
			}
			UIPanel o = (UIPanel)obj;
			Lua.LuaManager.Push(L,o.widgetsAreStatic);
			return 1;
		}
		
		
		/// <summary>
		/// Uses the same boolean conversion as showInPanelTool. The new value is visible to the
		/// next get_widgetsAreStatic, because both callbacks read and write the same field.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int set_widgetsAreStatic(System.IntPtr L)
		{
			object obj = Lua.LuaManager.GetLuaObject(L,1);
			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index widgetsAreStatic on a nil value");
			}
			UIPanel o = (UIPanel)obj;
			o.widgetsAreStatic =  Lua.LuaManager.GetBoolean(L,3);
			return 0;
		}
		
		
		
		
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int get_cullWhileDragging(System.IntPtr L)
		{
			object obj = Lua.LuaManager.GetLuaObject(L,1);
			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index cullWhileDragging on a nil value");
			}
			UIPanel o = (UIPanel)obj;
			Lua.LuaManager.Push(L,o.cullWhileDragging);
			return 1;
		}
		
		
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int set_cullWhileDragging(System.IntPtr L)
		{
			object obj = Lua.LuaManager.GetLuaObject(L,1);
			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index cullWhileDragging on a nil value");
			}
			UIPanel o = (UIPanel)obj;
			o.cullWhileDragging =  Lua.LuaManager.GetBoolean(L,3);
			return 0;
		}
		
		
		
		
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int get_alwaysOnScreen(System.IntPtr L)
		{
			object obj = Lua.LuaManager.GetLuaObject(L,1);
			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index alwaysOnScreen on a nil value");
			}
			UIPanel o = (UIPanel)obj;
			Lua.LuaManager.Push(L,o.alwaysOnScreen);
			return 1;
		}
		
		
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int set_alwaysOnScreen(System.IntPtr L)
		{
			object obj = Lua.LuaManager.GetLuaObject(L,1);
			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index alwaysOnScreen on a nil value");
			}
			UIPanel o = (UIPanel)obj;
			o.alwaysOnScreen =  Lua.LuaManager.GetBoolean(L,3);
			return 0;
		}
		
		
		
		
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int get_anchorOffset(System.IntPtr L)
		{
			object obj = Lua.LuaManager.GetLuaObject(L,1);
			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index anchorOffset on a nil value");
			}
			UIPanel o = (UIPanel)obj;
			Lua.LuaManager.Push(L,o.anchorOffset);
			return 1;
		}
		
		
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int set_anchorOffset(System.IntPtr L)
		{
			object obj = Lua.LuaManager.GetLuaObject(L,1);
			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index anchorOffset on a nil value");
			}
			UIPanel o = (UIPanel)obj;
			// anchorOffset is read and written as a boolean, both here and in its getter above.
			o.anchorOffset =  Lua.LuaManager.GetBoolean(L,3);
			return 0;
		}
		
		
		
		
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int get_softBorderPadding(System.IntPtr L)
		{
			object obj = Lua.LuaManager.GetLuaObject(L,1);
			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index softBorderPadding on a nil value");
			}
			UIPanel o = (UIPanel)obj;
			Lua.LuaManager.Push(L,o.softBorderPadding);
			return 1;
		}
		
		
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int set_softBorderPadding(System.IntPtr L)
		{
			object obj = Lua.LuaManager.GetLuaObject(L,1);
			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index softBorderPadding on a nil value");
			}
			UIPanel o = (UIPanel)obj;
			o.softBorderPadding =  Lua.LuaManager.GetBoolean(L,3);
			return 0;
		}
		
		
		
		
		/// <summary>
		/// The enum is cast to int before it is pushed, so Lua sees a plain number and must compare
		/// it against the numeric values of UIPanel.RenderQueue.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int get_renderQueue(System.IntPtr L)
		{
			object obj = Lua.LuaManager.GetLuaObject(L,1);
			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index renderQueue on a nil value");
			}
			UIPanel o = (UIPanel)obj;
			Lua.LuaManager.Push(L,(int)o.renderQueue);
			return 1;
		}
		
		
		/// <summary>
		/// The Lua number is cast straight to UIPanel.RenderQueue. C# enum casts do not check
		/// membership, so a number outside the declared members is stored as it is.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int set_renderQueue(System.IntPtr L)
		{
			object obj = Lua.LuaManager.GetLuaObject(L,1);
			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index renderQueue on a nil value");
			}
			UIPanel o = (UIPanel)obj;
			o.renderQueue =  (UIPanel.RenderQueue)Lua.LuaManager.GetNumber(L,3);
			return 0;
		}
		
		
		
		
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int get_startingRenderQueue(System.IntPtr L)
		{
			object obj = Lua.LuaManager.GetLuaObject(L,1);
			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index startingRenderQueue on a nil value");
			}
			UIPanel o = (UIPanel)obj;
			Lua.LuaManager.Push(L,o.startingRenderQueue);
			return 1;
		}
		
		
		/// <summary>
		/// A plain int field, so a fractional input is truncated by the cast.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int set_startingRenderQueue(System.IntPtr L)
		{
			object obj = Lua.LuaManager.GetLuaObject(L,1);
			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index startingRenderQueue on a nil value");
			}
			UIPanel o = (UIPanel)obj;
			o.startingRenderQueue =  (int)Lua.LuaManager.GetNumber(L,3);
			return 0;
		}
		
		
		
		
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int get_widgets(System.IntPtr L)
		{
			object obj = Lua.LuaManager.GetLuaObject(L,1);
			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index widgets on a nil value");
			}
			UIPanel o = (UIPanel)obj;
			Lua.LuaManager.Push(L,o.widgets);
			return 1;
		}
		
		
		/// <summary>
		/// Replaces the panel's list reference itself, not the list's contents. The panel keeps
		/// whatever List&lt;UIWidget&gt; GetNetObject returned.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int set_widgets(System.IntPtr L)
		{
			object obj = Lua.LuaManager.GetLuaObject(L,1);
			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index widgets on a nil value");
			}
			UIPanel o = (UIPanel)obj;
			o.widgets =  (List<UIWidget>)Lua.LuaManager.GetNetObject(L,3);
			return 0;
		}
		
		
		
		
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int get_drawCalls(System.IntPtr L)
		{
			object obj = Lua.LuaManager.GetLuaObject(L,1);
			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index drawCalls on a nil value");
			}
			UIPanel o = (UIPanel)obj;
			Lua.LuaManager.Push(L,o.drawCalls);
			return 1;
		}
		
		
		/// <summary>
		/// Like set_widgets, this swaps the entire List&lt;UIDrawCall&gt; reference on the panel.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int set_drawCalls(System.IntPtr L)
		{
			object obj = Lua.LuaManager.GetLuaObject(L,1);
			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index drawCalls on a nil value");
			}
			UIPanel o = (UIPanel)obj;
			o.drawCalls =  (List<UIDrawCall>)Lua.LuaManager.GetNetObject(L,3);
			return 0;
		}
		
		
		
		
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int get_worldToLocal(System.IntPtr L)
		{
			object obj = Lua.LuaManager.GetLuaObject(L,1);
			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index worldToLocal on a nil value");
			}
			UIPanel o = (UIPanel)obj;
			Lua.LuaManager.Push(L,o.worldToLocal);
			return 1;
		}
		
		
		/// <summary>
		/// Matrix4x4 is a struct, so the value is unboxed. If GetNetObject returns null, unboxing
		/// throws NullReferenceException; the matrix is not cleared.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int set_worldToLocal(System.IntPtr L)
		{
			object obj = Lua.LuaManager.GetLuaObject(L,1);
			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index worldToLocal on a nil value");
			}
			UIPanel o = (UIPanel)obj;
			o.worldToLocal =  (Matrix4x4)Lua.LuaManager.GetNetObject(L,3);
			return 0;
		}
		
		
		
		
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int get_drawCallClipRange(System.IntPtr L)
		{
			object obj = Lua.LuaManager.GetLuaObject(L,1);
			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index drawCallClipRange on a nil value");
			}
			UIPanel o = (UIPanel)obj;
			Lua.LuaManager.Push(L,o.drawCallClipRange);
			return 1;
		}
		
		
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int set_drawCallClipRange(System.IntPtr L)
		{
			object obj = Lua.LuaManager.GetLuaObject(L,1);
			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index drawCallClipRange on a nil value");
			}
			UIPanel o = (UIPanel)obj;
			// The Vector4 fields use the GetVector4 helper, and baseClipRegion does the same
			// below.
			o.drawCallClipRange =  Lua.LuaManager.GetVector4(L,3);
			return 0;
		}
		
		
		
		
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int get_onClipMove(System.IntPtr L)
		{
			object obj = Lua.LuaManager.GetLuaObject(L,1);
			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index onClipMove on a nil value");
			}
			UIPanel o = (UIPanel)obj;
			Lua.LuaManager.Push(L,o.onClipMove);
			return 1;
		}
		
		
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int set_onClipMove(System.IntPtr L)
		{
			object obj = Lua.LuaManager.GetLuaObject(L,1);
			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index onClipMove on a nil value");
			}
			UIPanel o = (UIPanel)obj;
			// Uses the same replacing assignment as onGeometryUpdated, with the OnClippingMoved
			// delegate type.
			o.onClipMove =  (UIPanel.OnClippingMoved)Lua.LuaManager.GetNetObject(L,3);
			return 0;
		}
		
		
		
		/// <summary>
		/// A static getter that ignores the stack. It is registered with no setter, so Lua can read
		/// this value but not assign it.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int get_nextUnusedDepth(IntPtr L)
		{
			Lua.LuaManager.Push(L,UIPanel.nextUnusedDepth);
			return 1;
		}
		
		
		
		
		/// <summary>
		/// Read-only in Lua, because its table entry has a null setter.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int get_canBeAnchored(System.IntPtr L)
		{
			object obj = Lua.LuaManager.GetLuaObject(L,1);
			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index canBeAnchored on a nil value");
			}
			UIPanel o = (UIPanel)obj;
			Lua.LuaManager.Push(L,o.canBeAnchored);
			return 1;
		}
		
		
		
		
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int get_alpha(System.IntPtr L)
		{
			object obj = Lua.LuaManager.GetLuaObject(L,1);
			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index alpha on a nil value");
			}
			UIPanel o = (UIPanel)obj;
			Lua.LuaManager.Push(L,o.alpha);
			return 1;
		}
		
		
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int set_alpha(System.IntPtr L)
		{
			object obj = Lua.LuaManager.GetLuaObject(L,1);
			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index alpha on a nil value");
			}
			UIPanel o = (UIPanel)obj;
			// Narrowed to float and assigned through the alpha property. This callback applies no
			// range check.
			o.alpha =  (float)Lua.LuaManager.GetNumber(L,3);
			return 0;
		}
		
		
		
		
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int get_depth(System.IntPtr L)
		{
			object obj = Lua.LuaManager.GetLuaObject(L,1);
			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index depth on a nil value");
			}
			UIPanel o = (UIPanel)obj;
			Lua.LuaManager.Push(L,o.depth);
			return 1;
		}
		
		
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int set_depth(System.IntPtr L)
		{
			object obj = Lua.LuaManager.GetLuaObject(L,1);
			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index depth on a nil value");
			}
			UIPanel o = (UIPanel)obj;
			// Cast to int, so a Lua value of 2.5 sets depth 2.
			o.depth =  (int)Lua.LuaManager.GetNumber(L,3);
			return 0;
		}
		
		
		
		
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int get_sortingOrder(System.IntPtr L)
		{
			object obj = Lua.LuaManager.GetLuaObject(L,1);
			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index sortingOrder on a nil value");
			}
			UIPanel o = (UIPanel)obj;
			Lua.LuaManager.Push(L,o.sortingOrder);
			return 1;
		}
		
		
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int set_sortingOrder(System.IntPtr L)
		{
			object obj = Lua.LuaManager.GetLuaObject(L,1);
			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index sortingOrder on a nil value");
			}
			UIPanel o = (UIPanel)obj;
			// Uses the same integer narrowing as depth, and applies no other check here.
			o.sortingOrder =  (int)Lua.LuaManager.GetNumber(L,3);
			return 0;
		}
		
		
		
		
		/// <summary>
		/// width, height, halfPixelOffset, usedForUI and drawCallOffset are read-only from Lua.
		/// Each of their getters has no matching setter in the table.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int get_width(System.IntPtr L)
		{
			object obj = Lua.LuaManager.GetLuaObject(L,1);
			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index width on a nil value");
			}
			UIPanel o = (UIPanel)obj;
			Lua.LuaManager.Push(L,o.width);
			return 1;
		}
		
		
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int get_height(System.IntPtr L)
		{
			object obj = Lua.LuaManager.GetLuaObject(L,1);
			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index height on a nil value");
			}
			UIPanel o = (UIPanel)obj;
			Lua.LuaManager.Push(L,o.height);
			return 1;
		}
		
		
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int get_halfPixelOffset(System.IntPtr L)
		{
			object obj = Lua.LuaManager.GetLuaObject(L,1);
			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index halfPixelOffset on a nil value");
			}
			UIPanel o = (UIPanel)obj;
			Lua.LuaManager.Push(L,o.halfPixelOffset);
			return 1;
		}
		
		
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int get_usedForUI(System.IntPtr L)
		{
			object obj = Lua.LuaManager.GetLuaObject(L,1);
			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index usedForUI on a nil value");
			}
			UIPanel o = (UIPanel)obj;
			Lua.LuaManager.Push(L,o.usedForUI);
			return 1;
		}
		
		
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int get_drawCallOffset(System.IntPtr L)
		{
			object obj = Lua.LuaManager.GetLuaObject(L,1);
			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index drawCallOffset on a nil value");
			}
			UIPanel o = (UIPanel)obj;
			Lua.LuaManager.Push(L,o.drawCallOffset);
			return 1;
		}
		
		
		
		
		/// <summary>
		/// Pushed as an int, like renderQueue, so Lua compares clipping against the numeric values
		/// of UIDrawCall.Clipping.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int get_clipping(System.IntPtr L)
		{
			object obj = Lua.LuaManager.GetLuaObject(L,1);
			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index clipping on a nil value");
			}
			UIPanel o = (UIPanel)obj;
			Lua.LuaManager.Push(L,(int)o.clipping);
			return 1;
		}
		
		
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int set_clipping(System.IntPtr L)
		{
			object obj = Lua.LuaManager.GetLuaObject(L,1);
			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index clipping on a nil value");
			}
			UIPanel o = (UIPanel)obj;
			// Converts the number to UIDrawCall.Clipping with the same unchecked enum cast that
			// set_renderQueue uses.
			o.clipping =  (UIDrawCall.Clipping)Lua.LuaManager.GetNumber(L,3);
			return 0;
		}
		
		
		
		
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int get_parentPanel(System.IntPtr L)
		{
			object obj = Lua.LuaManager.GetLuaObject(L,1);
			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index parentPanel on a nil value");
			}
			UIPanel o = (UIPanel)obj;
			Lua.LuaManager.Push(L,o.parentPanel);
			return 1;
		}
		
		
		/// <summary>
		/// clipCount, hasClipping and hasCumulativeClipping are read-only. This class keeps no
		/// cached copy, so each read goes to the panel's member.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int get_clipCount(System.IntPtr L)
		{
			object obj = Lua.LuaManager.GetLuaObject(L,1);
			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index clipCount on a nil value");
			}
			UIPanel o = (UIPanel)obj;
			Lua.LuaManager.Push(L,o.clipCount);
			return 1;
		}
		
		
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int get_hasClipping(System.IntPtr L)
		{
			object obj = Lua.LuaManager.GetLuaObject(L,1);
			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index hasClipping on a nil value");
			}
			UIPanel o = (UIPanel)obj;
			Lua.LuaManager.Push(L,o.hasClipping);
			return 1;
		}
		
		
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int get_hasCumulativeClipping(System.IntPtr L)
		{
			object obj = Lua.LuaManager.GetLuaObject(L,1);
			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index hasCumulativeClipping on a nil value");
			}
			UIPanel o = (UIPanel)obj;
			Lua.LuaManager.Push(L,o.hasCumulativeClipping);
			return 1;
		}
		
		
		
		
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int get_clipOffset(System.IntPtr L)
		{
			object obj = Lua.LuaManager.GetLuaObject(L,1);
			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index clipOffset on a nil value");
			}
			UIPanel o = (UIPanel)obj;
			Lua.LuaManager.Push(L,o.clipOffset);
			return 1;
		}
		
		
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int set_clipOffset(System.IntPtr L)
		{
			object obj = Lua.LuaManager.GetLuaObject(L,1);
			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index clipOffset on a nil value");
			}
			UIPanel o = (UIPanel)obj;
			// The Vector2 is read with GetVector2 and assigned through the clipOffset property.
			o.clipOffset =  Lua.LuaManager.GetVector2(L,3);
			return 0;
		}
		
		
		
		
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int get_clipTexture(System.IntPtr L)
		{
			object obj = Lua.LuaManager.GetLuaObject(L,1);
			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index clipTexture on a nil value");
			}
			UIPanel o = (UIPanel)obj;
			Lua.LuaManager.Push(L,o.clipTexture);
			return 1;
		}
		
		
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int set_clipTexture(System.IntPtr L)
		{
			object obj = Lua.LuaManager.GetLuaObject(L,1);
			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index clipTexture on a nil value");
			}
			UIPanel o = (UIPanel)obj;
			// A reference cast to Texture2D, which throws InvalidCastException if GetNetObject
			// yields another type.
			o.clipTexture =  (Texture2D)Lua.LuaManager.GetNetObject(L,3);
			return 0;
		}
		
		
		
		
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int get_baseClipRegion(System.IntPtr L)
		{
			object obj = Lua.LuaManager.GetLuaObject(L,1);
			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index baseClipRegion on a nil value");
			}
			UIPanel o = (UIPanel)obj;
			Lua.LuaManager.Push(L,o.baseClipRegion);
			return 1;
		}
		
		
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int set_baseClipRegion(System.IntPtr L)
		{
			object obj = Lua.LuaManager.GetLuaObject(L,1);
			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index baseClipRegion on a nil value");
			}
			UIPanel o = (UIPanel)obj;
			// The Vector4 is read with GetVector4. finalClipRegion, which is read below, has no
			// setter.
			o.baseClipRegion =  Lua.LuaManager.GetVector4(L,3);
			return 0;
		}
		
		
		
		
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int get_finalClipRegion(System.IntPtr L)
		{
			object obj = Lua.LuaManager.GetLuaObject(L,1);
			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index finalClipRegion on a nil value");
			}
			UIPanel o = (UIPanel)obj;
			Lua.LuaManager.Push(L,o.finalClipRegion);
			return 1;
		}
		
		
		
		
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int get_clipSoftness(System.IntPtr L)
		{
			object obj = Lua.LuaManager.GetLuaObject(L,1);
			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index clipSoftness on a nil value");
			}
			UIPanel o = (UIPanel)obj;
			Lua.LuaManager.Push(L,o.clipSoftness);
			return 1;
		}
		
		
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int set_clipSoftness(System.IntPtr L)
		{
			object obj = Lua.LuaManager.GetLuaObject(L,1);
			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index clipSoftness on a nil value");
			}
			UIPanel o = (UIPanel)obj;
			// The Vector2 is read with GetVector2, in the same way as clipOffset.
			o.clipSoftness =  Lua.LuaManager.GetVector2(L,3);
			return 0;
		}
		
		
		
		
		/// <summary>
		/// localCorners and worldCorners are read-only, and each getter pushes whatever the
		/// property returns.
		/// </summary>
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int get_localCorners(System.IntPtr L)
		{
			object obj = Lua.LuaManager.GetLuaObject(L,1);
			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index localCorners on a nil value");
			}
			UIPanel o = (UIPanel)obj;
			Lua.LuaManager.Push(L,o.localCorners);
			return 1;
		}
		
		
		
		
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int get_worldCorners(System.IntPtr L)
		{
			object obj = Lua.LuaManager.GetLuaObject(L,1);
			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index worldCorners on a nil value");
			}
			UIPanel o = (UIPanel)obj;
			Lua.LuaManager.Push(L,o.worldCorners);
			return 1;
		}
		
		
		
		
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int get_dcActive(System.IntPtr L)
		{
			object obj = Lua.LuaManager.GetLuaObject(L,1);
			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index dcActive on a nil value");
			}
			UIPanel o = (UIPanel)obj;
			Lua.LuaManager.Push(L,o.dcActive);
			return 1;
		}
		
		
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int set_dcActive(System.IntPtr L)
		{
			object obj = Lua.LuaManager.GetLuaObject(L,1);
			if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index dcActive on a nil value");
			}
			UIPanel o = (UIPanel)obj;
			// dcActive is the last read-write property, and it is set through GetBoolean like the
			// other booleans.
			o.dcActive =  Lua.LuaManager.GetBoolean(L,3);
			return 0;
		}
	}
}
