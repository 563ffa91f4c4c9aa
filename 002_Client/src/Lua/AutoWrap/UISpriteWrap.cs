/*
 * Exposes the UISprite widget to Lua scripts through static callbacks. Register builds a table of
 * thirteen methods and eleven properties and hands it to LuaManager.RegisterLib along with
 * UISprite and UIBasicSprite. Each callback takes the raw Lua state, reads the sprite from stack
 * slot 1 and any arguments from the slots after it, and forwards to UISprite or to
 * ExtendedUISprite helpers. It then pushes any result back and returns how many values it pushed.
 * Method callbacks first check the exact stack size; property accessors only check that slot 1
 * resolves to an object.
 */
namespace Lua.AutoWrap
{
    using System;
    using System.Collections.Generic;
    using LuaInterface;
    using Unique.UIEngine;
    using UnityEngine;

    public class UISpriteWrap
    {
        public UISpriteWrap()
        {
        }

        /// <summary>
        /// Must run against a Lua state before scripts can call any callback below, since this is
        /// the only place the callbacks are bound to script-visible names.
        /// </summary>
        public static void Register(IntPtr L)
        {
            // Each entry pairs a name from the string lookup with a static callback; adding a
            // wrapper method here without a matching callback, or the reverse, leaves it
            // unreachable from Lua.
            Lua.LuaMethod[] methods = new Lua.LuaMethod[] { new Lua.LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(157220), new LuaCSFunction(UISpriteWrap.New)), new Lua.LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(157230), new LuaCSFunction(UISpriteWrap.GetClassType)), new Lua.LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(765950), new LuaCSFunction(UISpriteWrap.GetAtlasEx)), new Lua.LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(879602), new LuaCSFunction(UISpriteWrap.GetAtlasSprite)), new Lua.LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(765974), new LuaCSFunction(UISpriteWrap.GetSpriteNameEx)), new Lua.LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(548194), new LuaCSFunction(UISpriteWrap.MakePixelPerfect)), new Lua.LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(766038), new LuaCSFunction(UISpriteWrap.OnFill)), new Lua.LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(766054), new LuaCSFunction(UISpriteWrap.SetAtlasEx)), new Lua.LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(778648), new LuaCSFunction(UISpriteWrap.SetColor)), new Lua.LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(879634), new LuaCSFunction(UISpriteWrap.SetSize)), new Lua.LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(879652), new LuaCSFunction(UISpriteWrap.SetSpriteFillAmountEx)), new Lua.LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(766078), new LuaCSFunction(UISpriteWrap.SetSpriteNameEx)), new Lua.LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(879698), new LuaCSFunction(UISpriteWrap.SnapEx)) };
            // A property entry is a name, a getter and an optional setter; a null setter makes the
            // property read-only for scripts, so only atlas and spriteName can be assigned.
            Lua.LuaField[] fields = new Lua.LuaField[] { new Lua.LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(320360), new LuaCSFunction(UISpriteWrap.get_material), null), new Lua.LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(879714), new LuaCSFunction(UISpriteWrap.get_atlas), new LuaCSFunction(UISpriteWrap.set_atlas)), new Lua.LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(766172), new LuaCSFunction(UISpriteWrap.get_spriteName), new LuaCSFunction(UISpriteWrap.set_spriteName)), new Lua.LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(879728), new LuaCSFunction(UISpriteWrap.get_isValid), null), new Lua.LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(879746), new LuaCSFunction(UISpriteWrap.get_border), null), new Lua.LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(768912), new LuaCSFunction(UISpriteWrap.get_pixelSize), null), new Lua.LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(768804), new LuaCSFunction(UISpriteWrap.get_minWidth), null), new Lua.LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(768824), new LuaCSFunction(UISpriteWrap.get_minHeight), null), new Lua.LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(766298), new LuaCSFunction(UISpriteWrap.get_drawingDimensions), null), new Lua.LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(879762), new LuaCSFunction(UISpriteWrap.get_drawingCorners), null), new Lua.LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(766258), new LuaCSFunction(UISpriteWrap.get_premultipliedAlpha), null) };
            // UIBasicSprite is passed as the final type argument, next to the UISprite type the
            // tables describe.
            Lua.LuaManager.RegisterLib(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(879794), typeof(UISprite), methods, fields, typeof(UIBasicSprite));
        }

        /// <summary>
        /// The attribute marks the static method as a native callback, which ahead-of-time compiled
        /// Unity builds need for Lua to invoke it through a function pointer.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int New(IntPtr L)
        {
            // lua_gettop gives the number of values on the stack, which here equals the number of
            // arguments the script passed.
            int top = LuaDLL.lua_gettop(L);
            // New takes no arguments; any other count raises a Lua error whose message ends with
            // the count received, for example 2 when called as New(a, b).
            if (top != 0)
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(879814) + top);
                return 0;
            }
            object o = new UISprite();
            // The result is pushed as a UnityEngine.Object, and the return of 1 tells Lua one
            // value was left on the stack.
            LuaManager.Push(L, o as UnityEngine.Object);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetClassType(IntPtr L)
        {
            // Pushes the Type object itself rather than an instance, so scripts can compare or
            // pass the class without a sprite.
            LuaManager.Push(L, typeof(UISprite));
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetAtlasEx(IntPtr L)
        {
            // Like the other method callbacks, exactly one value, the sprite, must be on the
            // stack.
            int top = LuaDLL.lua_gettop(L);
            if (top != 1)
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(879916) + top);
                return 0;
            }
            // The explicit cast throws if slot 1 holds an object of another type.
            UISprite netObject = (UISprite) LuaManager.GetNetObject(L, 1);
            // The atlas comes from the ExtendedUISprite helper rather than the atlas property that
            // get_atlas reads.
            UIAtlas obj = ExtendedUISprite.GetAtlasEx(netObject);
            LuaManager.Push(L, obj);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetAtlasSprite(IntPtr L)
        {
            int top = LuaDLL.lua_gettop(L);
            if (top != 1)
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(880032) + top);
                return 0;
            }
            UISprite netObject = (UISprite) LuaManager.GetNetObject(L, 1);
            // Returns the sprite data the widget looks up in its atlas; whatever the call yields,
            // including null, is pushed unchanged.
            UISpriteData data = netObject.GetAtlasSprite();
            LuaManager.Push(L, data);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetSpriteNameEx(IntPtr L)
        {
            int top = LuaDLL.lua_gettop(L);
            if (top != 1)
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(880156) + top);
                return 0;
            }
            UISprite netObject = (UISprite) LuaManager.GetNetObject(L, 1);
            string s = ExtendedUISprite.GetSpriteNameEx(netObject);
            // The string is pushed as a native Lua string rather than through LuaManager.Push.
            LuaDLL.lua_pushstring(L, s);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int MakePixelPerfect(IntPtr L)
        {
            int top = LuaDLL.lua_gettop(L);
            if (top != 1)
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(880282) + top);
                return 0;
            }
            UISprite netObject = (UISprite) LuaManager.GetNetObject(L, 1);
            netObject.MakePixelPerfect();
            // Returns 0 because the call only changes the sprite and leaves nothing for the
            // script.
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int OnFill(IntPtr L)
        {
            int top = LuaDLL.lua_gettop(L);
            // Four values are required: the sprite followed by vertex, UV and colour buffers.
            if (top != 4)
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(880410) + top);
                return 0;
            }
            UISprite netObject = (UISprite) LuaManager.GetNetObject(L, 1);
            // Each buffer must already be a BetterList object owned on the C# side; OnFill writes
            // into these lists, so the script sees the results through the same objects it passed.
            BetterList<Vector3> verts = (BetterList<Vector3>) LuaManager.GetNetObject(L, 2);
            BetterList<Vector2> uvs = (BetterList<Vector2>) LuaManager.GetNetObject(L, 3);
            BetterList<Color32> cols = (BetterList<Color32>) LuaManager.GetNetObject(L, 4);
            netObject.OnFill(verts, uvs, cols);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int SetAtlasEx(IntPtr L)
        {
            int top = LuaDLL.lua_gettop(L);
            if (top != 2)
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(880518) + top);
                return 0;
            }
            UISprite netObject = (UISprite) LuaManager.GetNetObject(L, 1);
            // Slot 2 supplies the atlas; the assignment goes through ExtendedUISprite.SetAtlasEx,
            // not the atlas setter exposed as a property.
            UIAtlas atlas = (UIAtlas) LuaManager.GetNetObject(L, 2);
            ExtendedUISprite.SetAtlasEx(netObject, atlas);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int SetColor(IntPtr L)
        {
            int top = LuaDLL.lua_gettop(L);
            if (top != 2)
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(880634) + top);
                return 0;
            }
            UISprite netObject = (UISprite) LuaManager.GetNetObject(L, 1);
            // The colour argument is converted by LuaManager.GetColor before ExtendedUISprite
            // applies it.
            Color color = LuaManager.GetColor(L, 2);
            ExtendedUISprite.SetColor(netObject, color);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int SetSize(IntPtr L)
        {
            int top = LuaDLL.lua_gettop(L);
            // Three values are required: the sprite, a width and a height.
            if (top != 3)
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(880746) + top);
                return 0;
            }
            UISprite netObject = (UISprite) LuaManager.GetNetObject(L, 1);
            // The cast truncates toward zero, so a script passing 10.9 and -1.5 gets a width of 10
            // and a height of -1.
            int width = (int) LuaManager.GetNumber(L, 2);
            int height = (int) LuaManager.GetNumber(L, 3);
            ExtendedUISprite.SetSize(netObject, width, height);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int SetSpriteFillAmountEx(IntPtr L)
        {
            int top = LuaDLL.lua_gettop(L);
            if (top != 2)
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(880856) + top);
                return 0;
            }
            UISprite netObject = (UISprite) LuaManager.GetNetObject(L, 1);
            // The Lua number is narrowed to float before it reaches the helper, so very precise
            // values lose digits.
            float fillAmount = (float) LuaManager.GetNumber(L, 2);
            ExtendedUISprite.SetSpriteFillAmountEx(netObject, fillAmount);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int SetSpriteNameEx(IntPtr L)
        {
            int top = LuaDLL.lua_gettop(L);
            if (top != 2)
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(880994) + top);
                return 0;
            }
            UISprite netObject = (UISprite) LuaManager.GetNetObject(L, 1);
            // The name is read as a string from slot 2 and applied through the ExtendedUISprite
            // helper rather than the spriteName setter.
            string spriteNameEx = LuaManager.GetString(L, 2);
            ExtendedUISprite.SetSpriteNameEx(netObject, spriteNameEx);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int SnapEx(IntPtr L)
        {
            int top = LuaDLL.lua_gettop(L);
            if (top != 1)
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(881120) + top);
                return 0;
            }
            UISprite netObject = (UISprite) LuaManager.GetNetObject(L, 1);
            // Takes only the sprite and returns nothing; any resizing happens inside
            // ExtendedUISprite.SnapEx.
            ExtendedUISprite.SnapEx(netObject);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_atlas(IntPtr L)
        {
            // Property getters skip the stack-size check and rely only on slot 1 resolving to a
            // live object.
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                // Raises a Lua error when slot 1 does not resolve to an object; the message comes
                // from the string lookup and, unlike the method errors, carries no count.
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(881228));
            }
            UISprite sprite = (UISprite) luaObject;
            LuaManager.Push(L, sprite.atlas);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_border(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(881454));
            }
            UISprite sprite = (UISprite) luaObject;
            LuaManager.Push(L, sprite.border);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_drawingCorners(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(881530));
            }
            UISprite sprite = (UISprite) luaObject;
            // drawingCorners is read once into a local so one value is cast and pushed.
            var vector = sprite.drawingCorners;
            // The cast to IEnumerable<Vector3> selects the generic Push overload, so the corners
            // reach Lua as a sequence of vectors.
            LuaManager.Push<Vector3>(L, (IEnumerable<Vector3>) vector);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_drawingDimensions(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(768332));
            }
            UISprite sprite = (UISprite) luaObject;
            // Pushes the drawingDimensions value through the general Push overload, returning one
            // result.
            LuaManager.Push(L, sprite.drawingDimensions);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_isValid(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(881376));
            }
            UISprite sprite = (UISprite) luaObject;
            // isValid is read-only from Lua, since Register gives it no setter.
            LuaManager.Push(L, sprite.isValid);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_material(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(321262));
            }
            UISprite sprite = (UISprite) luaObject;
            // material is likewise read-only; scripts change what is drawn through atlas and
            // spriteName instead.
            LuaManager.Push(L, sprite.material);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_minHeight(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(770468));
            }
            UISprite sprite = (UISprite) luaObject;
            // minHeight and minWidth are ints pushed as single numbers; both are exposed without
            // setters.
            int minHeight = sprite.minHeight;
            LuaManager.Push(L, minHeight);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_minWidth(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(770388));
            }
            UISprite sprite = (UISprite) luaObject;
            int minWidth = sprite.minWidth;
            LuaManager.Push(L, minWidth);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_pixelSize(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(770960));
            }
            UISprite sprite = (UISprite) luaObject;
            // pixelSize is read into a float and pushed, again as a read-only property.
            float num = sprite.pixelSize;
            LuaManager.Push(L, num);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_premultipliedAlpha(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(768232));
            }
            UISprite sprite = (UISprite) luaObject;
            // premultipliedAlpha is pushed as-is and cannot be assigned from Lua.
            LuaManager.Push(L, sprite.premultipliedAlpha);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_spriteName(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(767822));
            }
            UISprite sprite = (UISprite) luaObject;
            // Reads the spriteName property directly, not the ExtendedUISprite helper that
            // GetSpriteNameEx uses.
            LuaManager.Push(L, sprite.spriteName);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_atlas(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(881302));
            }
            UISprite sprite = (UISprite) luaObject;
            // The new value is taken from stack slot 3, not 2, so the caller must place the sprite
            // in slot 1 and the value in slot 3; the cast throws if that slot holds a non-atlas
            // object.
            UIAtlas atlas = (UIAtlas) LuaManager.GetNetObject(L, 3);
            sprite.atlas = atlas;
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_spriteName(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(767906));
            }
            UISprite sprite = (UISprite) luaObject;
            // As in set_atlas, the assigned name comes from slot 3 and goes straight to the
            // spriteName property, so this path bypasses SetSpriteNameEx.
            string str = LuaManager.GetString(L, 3);
            sprite.spriteName = str;
            return 0;
        }
    }
}
