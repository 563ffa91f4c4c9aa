/*
 * Exposes two helpers to Lua scripts for UI guidance. One returns the child widgets under a
 * transform, and the other turns a transform plus a widget list into a world-space rectangle.
 * Register must run on a Lua state before scripts can call either. Both entry points check the Lua
 * argument count, read their arguments from the stack and push one result. The bounds path reuses
 * one static list and one static Vector4, so its calls share state.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Client.UI
{
    using Lua;
    using LuaInterface;

    public static class UIGuideCSHelper
    {
        static UIGuideCSHelper()
        {
            _cacheWidgetList = new List<UIWidget>();
            _cacheWidgetBounds = Vector4.zero;
        }

        public static void Register(IntPtr L)
        {
            LuaMethod[] methods = new LuaMethod[]
            {
                new LuaMethod("GetAbsoluteBoundsWithWidgets",   GetAbsoluteBoundsWithWidgets),
                new LuaMethod("GetTransformChildenWidgets",     GetTransformChildenWidgets),
            };
            LuaField[] fields = new LuaField[]
            {
            };

            LuaManager.RegisterLib(L, "Client.UI.UIGuideCSHelper", typeof(UIGuideCSHelper), methods, fields, typeof(System.Object));
        }

        /// <summary>
        /// This attribute lets the static method be passed to native Lua as a callback on
        /// ahead-of-time compiled platforms.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static Int32 GetAbsoluteBoundsWithWidgets(IntPtr L)
        {
            var count = LuaDLL.lua_gettop(L);
            // Expects exactly two arguments: the transform at stack index 1 and a widget list at
            // index 2. Any other count raises a Lua error that includes the count.
            if (count == 2)
            {
                // The shared list is cleared first, so widgets from an earlier call never carry
                // into this one.
                _cacheWidgetList.Clear();
                var trans = (Transform)LuaManager.GetNetObject(L, 1);
                LuaManager.TryGetUnityObjectList(L, 2, _cacheWidgetList);
                Vector4 bounds = _GetAbsoluteBoundsWithWidgets(trans, _cacheWidgetList);
                LuaManager.Push(L, bounds);
                return 1;
            }
            else
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.UI.UIGuideCSHelper.GetAbsoluteBoundsWithWidgets, count: " + count);
            }

            return 0;
        }

        /// <summary>
        /// Returns (center x, center y, width, height) of the world-space box around the corners of
        /// every enabled widget. Example: one widget with corners (0,0), (2,0), (2,4), (0,4) gives
        /// min (0,0) and max (2,4), a box centred at (1,2) sized 2 by 4, so the result is
        /// (1,2,2,4). An empty list returns the transform's position with zero size. A null
        /// transform or null list returns all zeros.
        /// </summary>
        private static Vector4 _GetAbsoluteBoundsWithWidgets(Transform trans, List<UIWidget> widgets)
        {
            if (trans != null && widgets != null)
            {
                if (widgets.Count == 0)
                {
                    var pos = trans.position;
                    return new Vector4(pos.x, pos.y, 0, 0);
                }

                // Min starts at MaxValue and max starts at MinValue, so the first corner seen
                // replaces both.
                var mx = float.MinValue;
                var mn = float.MaxValue;
                var vMin = new Vector3(mn, mn, mn);
                var vMax = new Vector3(mx, mx, mx);
                
                var count = widgets.Count;
                for (var i = 0; i < count; i++)
                {
                    var w = widgets[i];
                    if (w != null && w.enabled)
                    {
                        var corners = w.worldCorners;
                        for (var j = 0; j < 4; j++)
                        {
                            var v = corners[j];
                            if (v.x > vMax.x) vMax.x = v.x;
                            if (v.y > vMax.y) vMax.y = v.y;
                            if (v.z > vMax.z) vMax.z = v.z;

                            if (v.x < vMin.x) vMin.x = v.x;
                            if (v.y < vMin.y) vMin.y = v.y;
                            if (v.z < vMin.z) vMin.z = v.z;
                        }
                    }
                }
                
                // A zero-size Bounds placed at the minimum and grown to include the maximum yields
                // the center and size of the min-max box.
                var b = new Bounds(vMin, Vector3.zero);
                b.Encapsulate(vMax);

                _cacheWidgetBounds.x = b.center.x;
                _cacheWidgetBounds.y = b.center.y;
                _cacheWidgetBounds.z = b.size.x;
                _cacheWidgetBounds.w = b.size.y;
            }
            else
            {
                _cacheWidgetBounds.x = _cacheWidgetBounds.y = _cacheWidgetBounds.z = _cacheWidgetBounds.w = 0;
            }

            return _cacheWidgetBounds;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static Int32 GetTransformChildenWidgets(IntPtr L)
        {
            var count = LuaDLL.lua_gettop(L);
            // Takes one transform argument. The truth test treats a missing or destroyed Unity
            // object as absent, and then pushes null. GetComponentsInChildren includes the
            // transform's own widget and by default skips inactive objects.
            if (count == 1)
            {
                var trans = (Transform)LuaManager.GetNetObject(L, 1);
                var widgets = trans ? trans.GetComponentsInChildren<UIWidget>() : null;
                LuaManager.Push<UIWidget>(L, widgets);
                return 1;
            }
            else
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.UI.UIGuideCSHelper.GetTransformChildenWidgets, count: " + count);
            }

            return 0;
        }

        private static List<UIWidget> _cacheWidgetList;
        private static Vector4 _cacheWidgetBounds;
    }
}
