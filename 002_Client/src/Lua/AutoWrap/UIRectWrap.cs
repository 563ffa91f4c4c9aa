/*
 * Exposes the UIRect component to Lua scripts. Register builds one array of method callbacks and
 * one array of field accessor pairs, then passes both to LuaManager.RegisterLib along with UIRect
 * as the target type and MonoBehaviour as the base type. Each callback takes the raw Lua state and
 * counts its arguments with lua_gettop. It reads the UIRect and any other arguments off the stack
 * by position, calls the matching UIRect member or ExtendedUIRect helper, and returns how many
 * values it pushed. No state is shared between calls, but Register has to run against a Lua state
 * before scripts can reach any callback.
 */
namespace Lua.AutoWrap {
    public class UIRectWrap {
        /// <summary>
        /// Register and every callback are static and never touch an instance, so none of them
        /// relies on this constructor, which only runs the module runtime initializer.
        /// </summary>
        public UIRectWrap() {
            ModuleInitializer.Runtime.Initialize();
        }
        /// <summary>
        /// Registers UIRect with the given Lua state. Names come from the string pool by fixed
        /// index at registration time, so each entry's name must stay paired with the callback it
        /// was built with.
        /// </summary>
        public static void Register(System.IntPtr L) {
            // Fourteen callable entries. Each pairs a pooled name with a static callback that
            // checks its own argument count and raises a Lua error when no form matches.
            Lua.LuaMethod[] methods = new Lua.LuaMethod[]{new Lua.LuaMethod(ObfuscatedStrings.StringPool.Get(157220), new LuaInterface.LuaCSFunction(New)), new Lua.LuaMethod(ObfuscatedStrings.StringPool.Get(157230), new LuaInterface.LuaCSFunction(GetClassType)), new Lua.LuaMethod(ObfuscatedStrings.StringPool.Get(831484), new LuaInterface.LuaCSFunction(CalculateFinalAlpha)), new Lua.LuaMethod(ObfuscatedStrings.StringPool.Get(862348), new LuaInterface.LuaCSFunction(GetLocalPositionEx)), new Lua.LuaMethod(ObfuscatedStrings.StringPool.Get(817704), new LuaInterface.LuaCSFunction(GetSides)), new Lua.LuaMethod(ObfuscatedStrings.StringPool.Get(831680), new LuaInterface.LuaCSFunction(Invalidate)), new Lua.LuaMethod(ObfuscatedStrings.StringPool.Get(831740), new LuaInterface.LuaCSFunction(ParentHasChanged)), new Lua.LuaMethod(ObfuscatedStrings.StringPool.Get(862388), new LuaInterface.LuaCSFunction(ResetAnchors)), new Lua.LuaMethod(ObfuscatedStrings.StringPool.Get(862416), new LuaInterface.LuaCSFunction(ResetAndUpdateAnchors)), new Lua.LuaMethod(ObfuscatedStrings.StringPool.Get(862462), new LuaInterface.LuaCSFunction(SetAnchor)), new Lua.LuaMethod(ObfuscatedStrings.StringPool.Get(862484), new LuaInterface.LuaCSFunction(SetLocalPositionEx)), new Lua.LuaMethod(ObfuscatedStrings.StringPool.Get(831890), new LuaInterface.LuaCSFunction(SetRect)), new Lua.LuaMethod(ObfuscatedStrings.StringPool.Get(166594), new LuaInterface.LuaCSFunction(Update)), new Lua.LuaMethod(ObfuscatedStrings.StringPool.Get(862524), new LuaInterface.LuaCSFunction(UpdateAnchors))};
            // Nineteen fields, each with a getter and an optional setter. Seven have setters (the
            // four anchors, updateAnchors, finalAlpha and alpha); the other twelve pass null and
            // so are read-only from Lua.
            Lua.LuaField[] fields = new Lua.LuaField[]{new Lua.LuaField(ObfuscatedStrings.StringPool.Get(862554), new LuaInterface.LuaCSFunction(get_leftAnchor), new LuaInterface.LuaCSFunction(set_leftAnchor)), new Lua.LuaField(ObfuscatedStrings.StringPool.Get(862578), new LuaInterface.LuaCSFunction(get_rightAnchor), new LuaInterface.LuaCSFunction(set_rightAnchor)), new Lua.LuaField(ObfuscatedStrings.StringPool.Get(862604), new LuaInterface.LuaCSFunction(get_bottomAnchor), new LuaInterface.LuaCSFunction(set_bottomAnchor)), new Lua.LuaField(ObfuscatedStrings.StringPool.Get(862632), new LuaInterface.LuaCSFunction(get_topAnchor), new LuaInterface.LuaCSFunction(set_topAnchor)), new Lua.LuaField(ObfuscatedStrings.StringPool.Get(862654), new LuaInterface.LuaCSFunction(get_updateAnchors), new LuaInterface.LuaCSFunction(set_updateAnchors)), new Lua.LuaField(ObfuscatedStrings.StringPool.Get(862684), new LuaInterface.LuaCSFunction(get_finalAlpha), new LuaInterface.LuaCSFunction(set_finalAlpha)), new Lua.LuaField(ObfuscatedStrings.StringPool.Get(862708), new LuaInterface.LuaCSFunction(get_cachedGameObject), null), new Lua.LuaField(ObfuscatedStrings.StringPool.Get(762138), new LuaInterface.LuaCSFunction(get_cachedTransform), null), new Lua.LuaField(ObfuscatedStrings.StringPool.Get(862744), new LuaInterface.LuaCSFunction(get_anchorCamera), null), new Lua.LuaField(ObfuscatedStrings.StringPool.Get(862772), new LuaInterface.LuaCSFunction(get_isFullyAnchored), null), new Lua.LuaField(ObfuscatedStrings.StringPool.Get(818336), new LuaInterface.LuaCSFunction(get_isAnchoredHorizontally), null), new Lua.LuaField(ObfuscatedStrings.StringPool.Get(818384), new LuaInterface.LuaCSFunction(get_isAnchoredVertically), null), new Lua.LuaField(ObfuscatedStrings.StringPool.Get(832444), new LuaInterface.LuaCSFunction(get_canBeAnchored), null), new Lua.LuaField(ObfuscatedStrings.StringPool.Get(750450), new LuaInterface.LuaCSFunction(get_parent), null), new Lua.LuaField(ObfuscatedStrings.StringPool.Get(79546), new LuaInterface.LuaCSFunction(get_root), null), new Lua.LuaField(ObfuscatedStrings.StringPool.Get(862806), new LuaInterface.LuaCSFunction(get_isAnchored), null), new Lua.LuaField(ObfuscatedStrings.StringPool.Get(832474), new LuaInterface.LuaCSFunction(get_alpha), new LuaInterface.LuaCSFunction(set_alpha)), new Lua.LuaField(ObfuscatedStrings.StringPool.Get(818942), new LuaInterface.LuaCSFunction(get_localCorners), null), new Lua.LuaField(ObfuscatedStrings.StringPool.Get(818970), new LuaInterface.LuaCSFunction(get_worldCorners), null)};
            // Binds the library name to the UIRect type, so Lua objects wrapping a UIRect resolve
            // their members through these tables; MonoBehaviour is recorded as the base type.
            Lua.LuaManager.RegisterLib(L, ObfuscatedStrings.StringPool.Get(862830), typeof(global::UIRect), methods, fields, typeof(UnityEngine.MonoBehaviour));
        }
        /// <summary>
        /// Rejects construction from Lua by raising an error with a pooled message for every
        /// argument count, so scripts can't create a UIRect through this library. luaL_error raises
        /// a Lua error and does not return normally, so the trailing return 0 is only a formal
        /// fallback.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int New(System.IntPtr L) {
            LuaInterface.LuaDLL.luaL_error(L, ObfuscatedStrings.StringPool.Get(862846));
            return 0;
        }
        /// <summary>
        /// Ignores its arguments and pushes the System.Type for UIRect, returning 1 so Lua receives
        /// exactly one value.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int GetClassType(System.IntPtr L) {
            Lua.LuaManager.Push(L, typeof(global::UIRect));
            return 1;
        }
        /// <summary>
        /// Expects exactly two stack values: the UIRect in slot 1 and a frame number in slot 2. The
        /// Lua number is a double and the int cast truncates toward zero, so 12.8 becomes 12 and
        /// -0.5 becomes 0. The float result is widened to double for lua_pushnumber, and the
        /// callback returns 1.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int CalculateFinalAlpha(System.IntPtr L) {
            int count = LuaInterface.LuaDLL.lua_gettop(L);
            if (count == 2) {
                global::UIRect rect = (global::UIRect)Lua.LuaManager.GetNetObject(L, 1);
                int frameId = (int)Lua.LuaManager.GetNumber(L, 2);
                float result = rect.CalculateFinalAlpha(frameId);
                LuaInterface.LuaDLL.lua_pushnumber(L, (double)result);
                return 1;
            }
            // With any other count the pooled prefix is joined to the count, so a call with three
            // arguments raises that message ending in "3".
            LuaInterface.LuaDLL.luaL_error(L, string.Concat(ObfuscatedStrings.StringPool.Get(862948), count));
            return 0;
        }
        /// <summary>
        /// Takes only the UIRect. The position comes from the static helper
        /// Unique.UIEngine.ExtendedUIRect.GetLocalPositionEx, not from a UIRect member, and one
        /// Vector3 is pushed back.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int GetLocalPositionEx(System.IntPtr L) {
            int count = LuaInterface.LuaDLL.lua_gettop(L);
            if (count == 1) {
                global::UIRect rect = (global::UIRect)Lua.LuaManager.GetNetObject(L, 1);
                UnityEngine.Vector3 position = Unique.UIEngine.ExtendedUIRect.GetLocalPositionEx(rect);
                Lua.LuaManager.Push(L, position);
                return 1;
            }
            LuaInterface.LuaDLL.luaL_error(L, string.Concat(ObfuscatedStrings.StringPool.Get(863078), count));
            return 0;
        }
        /// <summary>
        /// Expects the UIRect and a Transform in slot 2. That Transform is passed to
        /// UIRect.GetSides, and the Vector3 array it returns is pushed as one value.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int GetSides(System.IntPtr L) {
            int count = LuaInterface.LuaDLL.lua_gettop(L);
            if (count == 2) {
                global::UIRect rect = (global::UIRect)Lua.LuaManager.GetNetObject(L, 1);
                // The second argument is cast straight to Transform with no type check, so a
                // GameObject or other wrapped value fails the cast instead of being converted.
                UnityEngine.Transform relativeTo = (UnityEngine.Transform)Lua.LuaManager.GetNetObject(L, 2);
                UnityEngine.Vector3[] sides = rect.GetSides(relativeTo);
                // The array is pushed through the generic IEnumerable<Vector3> overload of Push,
                // so the whole array becomes the single returned value.
                Lua.LuaManager.Push<UnityEngine.Vector3>(L, (System.Collections.Generic.IEnumerable<UnityEngine.Vector3>)sides);
                return 1;
            }
            LuaInterface.LuaDLL.luaL_error(L, string.Concat(ObfuscatedStrings.StringPool.Get(863206), count));
            return 0;
        }
        /// <summary>
        /// Expects the UIRect and a boolean, which is forwarded unchanged to UIRect.Invalidate.
        /// Nothing is pushed, so the callback returns 0.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int Invalidate(System.IntPtr L) {
            int count = LuaInterface.LuaDLL.lua_gettop(L);
            if (count == 2) {
                global::UIRect rect = (global::UIRect)Lua.LuaManager.GetNetObject(L, 1);
                bool includeChildren = Lua.LuaManager.GetBoolean(L, 2);
                rect.Invalidate(includeChildren);
                return 0;
            }
            LuaInterface.LuaDLL.luaL_error(L, string.Concat(ObfuscatedStrings.StringPool.Get(863314), count));
            return 0;
        }
        /// <summary>
        /// One-argument call with the UIRect only; it forwards to UIRect.ParentHasChanged and
        /// returns no values.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int ParentHasChanged(System.IntPtr L) {
            int count = LuaInterface.LuaDLL.lua_gettop(L);
            if (count == 1) {
                global::UIRect rect = (global::UIRect)Lua.LuaManager.GetNetObject(L, 1);
                rect.ParentHasChanged();
                return 0;
            }
            LuaInterface.LuaDLL.luaL_error(L, string.Concat(ObfuscatedStrings.StringPool.Get(863426), count));
            return 0;
        }
        /// <summary>
        /// One-argument call that forwards to UIRect.ResetAnchors and returns nothing; any other
        /// count raises the pooled error with the count appended.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int ResetAnchors(System.IntPtr L) {
            int count = LuaInterface.LuaDLL.lua_gettop(L);
            if (count == 1) {
                global::UIRect rect = (global::UIRect)Lua.LuaManager.GetNetObject(L, 1);
                rect.ResetAnchors();
                return 0;
            }
            LuaInterface.LuaDLL.luaL_error(L, string.Concat(ObfuscatedStrings.StringPool.Get(863550), count));
            return 0;
        }
        /// <summary>
        /// Same shape as ResetAnchors but calls UIRect.ResetAndUpdateAnchors, so the anchor reset
        /// and update happen in one call from Lua.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int ResetAndUpdateAnchors(System.IntPtr L) {
            int count = LuaInterface.LuaDLL.lua_gettop(L);
            if (count == 1) {
                global::UIRect rect = (global::UIRect)Lua.LuaManager.GetNetObject(L, 1);
                rect.ResetAndUpdateAnchors();
                return 0;
            }
            LuaInterface.LuaDLL.luaL_error(L, string.Concat(ObfuscatedStrings.StringPool.Get(863666), count));
            return 0;
        }
        /// <summary>
        /// Picks among three UIRect.SetAnchor overloads by argument count and, for two arguments,
        /// by type. Order matters: the typed GameObject test has to come first, because the untyped
        /// two-argument branch below accepts anything in slot 2 and casts it to Transform.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int SetAnchor(System.IntPtr L) {
            int count = LuaInterface.LuaDLL.lua_gettop(L);
            // CheckTypes starts at slot 1 and compares consecutive slots with the listed types, so
            // this matches only a UIRect followed by a GameObject.
            if (count == 2 && Lua.LuaManager.CheckTypes(L, 1, typeof(global::UIRect), typeof(UnityEngine.GameObject))) {
                global::UIRect rect = (global::UIRect)Lua.LuaManager.GetNetObject(L, 1);
                UnityEngine.GameObject target = (UnityEngine.GameObject)Lua.LuaManager.GetNetObject(L, 2);
                rect.SetAnchor(target);
                return 0;
            }
            // Any other two-argument call lands here, and the second value is treated as a
            // Transform.
            if (count == 2) {
                global::UIRect rect = (global::UIRect)Lua.LuaManager.GetNetObject(L, 1);
                UnityEngine.Transform target = (UnityEngine.Transform)Lua.LuaManager.GetNetObject(L, 2);
                rect.SetAnchor(target);
                return 0;
            }
            // The six-argument form takes a GameObject target and four offsets in slots 3 to 6, in
            // the order left, bottom, right, top. Each one is truncated toward zero by the int
            // cast, so 4.9 becomes 4 and -2.7 becomes -2.
            if (count == 6) {
                global::UIRect rect = (global::UIRect)Lua.LuaManager.GetNetObject(L, 1);
                UnityEngine.GameObject target = (UnityEngine.GameObject)Lua.LuaManager.GetNetObject(L, 2);
                int left = (int)Lua.LuaManager.GetNumber(L, 3);
                int bottom = (int)Lua.LuaManager.GetNumber(L, 4);
                int right = (int)Lua.LuaManager.GetNumber(L, 5);
                int top = (int)Lua.LuaManager.GetNumber(L, 6);
                rect.SetAnchor(target, left, bottom, right, top);
                return 0;
            }
            LuaInterface.LuaDLL.luaL_error(L, string.Concat(ObfuscatedStrings.StringPool.Get(863800), count));
            return 0;
        }
        /// <summary>
        /// Two forms, both routed to ExtendedUIRect helpers. With two arguments, slot 2 is read as
        /// a Vector3. With three arguments, slots 2 and 3 are read as x and y floats and passed to
        /// the helper's x/y overload.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int SetLocalPositionEx(System.IntPtr L) {
            int count = LuaInterface.LuaDLL.lua_gettop(L);
            if (count == 2) {
                global::UIRect rect = (global::UIRect)Lua.LuaManager.GetNetObject(L, 1);
                UnityEngine.Vector3 position = Lua.LuaManager.GetVector3(L, 2);
                Unique.UIEngine.ExtendedUIRect.SetLocalPositionEx(rect, position);
                return 0;
            }
            if (count == 3) {
                global::UIRect rect = (global::UIRect)Lua.LuaManager.GetNetObject(L, 1);
                float x = (float)Lua.LuaManager.GetNumber(L, 2);
                float y = (float)Lua.LuaManager.GetNumber(L, 3);
                Unique.UIEngine.ExtendedUIRect.SetLocalPositionEx(rect, x, y);
                return 0;
            }
            LuaInterface.LuaDLL.luaL_error(L, string.Concat(ObfuscatedStrings.StringPool.Get(863910), count));
            return 0;
        }
        /// <summary>
        /// Expects exactly five values: the UIRect, then x, y, width and height. Each Lua double is
        /// narrowed to float before UIRect.SetRect is called, and no values are returned.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int SetRect(System.IntPtr L) {
            int count = LuaInterface.LuaDLL.lua_gettop(L);
            if (count == 5) {
                global::UIRect rect = (global::UIRect)Lua.LuaManager.GetNetObject(L, 1);
                float x = (float)Lua.LuaManager.GetNumber(L, 2);
                float y = (float)Lua.LuaManager.GetNumber(L, 3);
                float width = (float)Lua.LuaManager.GetNumber(L, 4);
                float height = (float)Lua.LuaManager.GetNumber(L, 5);
                rect.SetRect(x, y, width, height);
                return 0;
            }
            LuaInterface.LuaDLL.luaL_error(L, string.Concat(ObfuscatedStrings.StringPool.Get(864038), count));
            return 0;
        }
        /// <summary>
        /// Lets a script call UIRect.Update on demand with only the object as argument; it returns
        /// no values.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int Update(System.IntPtr L) {
            int count = LuaInterface.LuaDLL.lua_gettop(L);
            if (count == 1) {
                global::UIRect rect = (global::UIRect)Lua.LuaManager.GetNetObject(L, 1);
                rect.Update();
                return 0;
            }
            LuaInterface.LuaDLL.luaL_error(L, string.Concat(ObfuscatedStrings.StringPool.Get(864144), count));
            return 0;
        }
        /// <summary>
        /// One-argument call forwarding to UIRect.UpdateAnchors; other counts raise the pooled
        /// error with the count appended.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int UpdateAnchors(System.IntPtr L) {
            int count = LuaInterface.LuaDLL.lua_gettop(L);
            if (count == 1) {
                global::UIRect rect = (global::UIRect)Lua.LuaManager.GetNetObject(L, 1);
                rect.UpdateAnchors();
                return 0;
            }
            LuaInterface.LuaDLL.luaL_error(L, string.Concat(ObfuscatedStrings.StringPool.Get(864248), count));
            return 0;
        }
        /// <summary>
        /// The field getters share one pattern. The object in slot 1 is fetched with GetLuaObject,
        /// a null result raises a Lua error with a getter-specific pooled message, and the member
        /// is pushed with the callback returning 1.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int get_leftAnchor(System.IntPtr L) {
            object obj = Lua.LuaManager.GetLuaObject(L, 1);
            if (obj == null) {
                LuaInterface.LuaDLL.luaL_error(L, ObfuscatedStrings.StringPool.Get(864366));
            }
            global::UIRect rect = (global::UIRect)obj;
            // Pushes the AnchorPoint object held in leftAnchor as a wrapped .NET object, so
            // changes a script makes to its members act on that object.
            Lua.LuaManager.Push(L, rect.leftAnchor);
            return 1;
        }
        /// <summary>
        /// The field setters also fetch the object from slot 1, but they read the new value from
        /// slot 3; slot 2 is never read in these setters.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int set_leftAnchor(System.IntPtr L) {
            object obj = Lua.LuaManager.GetLuaObject(L, 1);
            if (obj == null) {
                LuaInterface.LuaDLL.luaL_error(L, ObfuscatedStrings.StringPool.Get(864450));
            }
            global::UIRect rect = (global::UIRect)obj;
            // The value must be a wrapped UIRect.AnchorPoint; the direct cast throws for any other
            // object.
            rect.leftAnchor = (global::UIRect.AnchorPoint)Lua.LuaManager.GetNetObject(L, 3);
            return 0;
        }
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int get_rightAnchor(System.IntPtr L) {
            object obj = Lua.LuaManager.GetLuaObject(L, 1);
            if (obj == null) {
                LuaInterface.LuaDLL.luaL_error(L, ObfuscatedStrings.StringPool.Get(864534));
            }
            global::UIRect rect = (global::UIRect)obj;
            Lua.LuaManager.Push(L, rect.rightAnchor);
            return 1;
        }
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int set_rightAnchor(System.IntPtr L) {
            object obj = Lua.LuaManager.GetLuaObject(L, 1);
            if (obj == null) {
                LuaInterface.LuaDLL.luaL_error(L, ObfuscatedStrings.StringPool.Get(864620));
            }
            global::UIRect rect = (global::UIRect)obj;
            rect.rightAnchor = (global::UIRect.AnchorPoint)Lua.LuaManager.GetNetObject(L, 3);
            return 0;
        }
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int get_bottomAnchor(System.IntPtr L) {
            object obj = Lua.LuaManager.GetLuaObject(L, 1);
            if (obj == null) {
                LuaInterface.LuaDLL.luaL_error(L, ObfuscatedStrings.StringPool.Get(864706));
            }
            global::UIRect rect = (global::UIRect)obj;
            Lua.LuaManager.Push(L, rect.bottomAnchor);
            return 1;
        }
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int set_bottomAnchor(System.IntPtr L) {
            object obj = Lua.LuaManager.GetLuaObject(L, 1);
            if (obj == null) {
                LuaInterface.LuaDLL.luaL_error(L, ObfuscatedStrings.StringPool.Get(864794));
            }
            global::UIRect rect = (global::UIRect)obj;
            rect.bottomAnchor = (global::UIRect.AnchorPoint)Lua.LuaManager.GetNetObject(L, 3);
            return 0;
        }
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int get_topAnchor(System.IntPtr L) {
            object obj = Lua.LuaManager.GetLuaObject(L, 1);
            if (obj == null) {
                LuaInterface.LuaDLL.luaL_error(L, ObfuscatedStrings.StringPool.Get(864882));
            }
            global::UIRect rect = (global::UIRect)obj;
            Lua.LuaManager.Push(L, rect.topAnchor);
            return 1;
        }
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int set_topAnchor(System.IntPtr L) {
            object obj = Lua.LuaManager.GetLuaObject(L, 1);
            if (obj == null) {
                LuaInterface.LuaDLL.luaL_error(L, ObfuscatedStrings.StringPool.Get(864964));
            }
            global::UIRect rect = (global::UIRect)obj;
            rect.topAnchor = (global::UIRect.AnchorPoint)Lua.LuaManager.GetNetObject(L, 3);
            return 0;
        }
        /// <summary>
        /// The AnchorUpdate enum is pushed as its underlying int, so Lua sees a plain number, not a
        /// named value.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int get_updateAnchors(System.IntPtr L) {
            object obj = Lua.LuaManager.GetLuaObject(L, 1);
            if (obj == null) {
                LuaInterface.LuaDLL.luaL_error(L, ObfuscatedStrings.StringPool.Get(865046));
            }
            global::UIRect rect = (global::UIRect)obj;
            // The int cast makes Push take its numeric overload and not wrap the enum as an
            // object.
            Lua.LuaManager.Push(L, (int)rect.updateAnchors);
            return 1;
        }
        /// <summary>
        /// Mirrors the getter: the Lua number in slot 3 is truncated to int and then cast to
        /// AnchorUpdate, so 2.6 sets the member whose underlying value is 2.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int set_updateAnchors(System.IntPtr L) {
            object obj = Lua.LuaManager.GetLuaObject(L, 1);
            if (obj == null) {
                LuaInterface.LuaDLL.luaL_error(L, ObfuscatedStrings.StringPool.Get(865136));
            }
            global::UIRect rect = (global::UIRect)obj;
            rect.updateAnchors = (global::UIRect.AnchorUpdate)(int)Lua.LuaManager.GetNumber(L, 3);
            return 0;
        }
        /// <summary>
        /// Pushes the float finalAlpha; the matching setter is registered, so scripts can both read
        /// and overwrite it.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int get_finalAlpha(System.IntPtr L) {
            object obj = Lua.LuaManager.GetLuaObject(L, 1);
            if (obj == null) {
                LuaInterface.LuaDLL.luaL_error(L, ObfuscatedStrings.StringPool.Get(865226));
            }
            global::UIRect rect = (global::UIRect)obj;
            Lua.LuaManager.Push(L, rect.finalAlpha);
            return 1;
        }
        /// <summary>
        /// The number in slot 3 is narrowed from double to float before it is stored in finalAlpha.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int set_finalAlpha(System.IntPtr L) {
            object obj = Lua.LuaManager.GetLuaObject(L, 1);
            if (obj == null) {
                LuaInterface.LuaDLL.luaL_error(L, ObfuscatedStrings.StringPool.Get(865310));
            }
            global::UIRect rect = (global::UIRect)obj;
            rect.finalAlpha = (float)Lua.LuaManager.GetNumber(L, 3);
            return 0;
        }
        /// <summary>
        /// Read-only from Lua, since Register pairs this getter with a null setter; it pushes the
        /// cachedGameObject member.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int get_cachedGameObject(System.IntPtr L) {
            object obj = Lua.LuaManager.GetLuaObject(L, 1);
            if (obj == null) {
                LuaInterface.LuaDLL.luaL_error(L, ObfuscatedStrings.StringPool.Get(865394));
            }
            global::UIRect rect = (global::UIRect)obj;
            Lua.LuaManager.Push(L, rect.cachedGameObject);
            return 1;
        }
        /// <summary>
        /// Read-only getter that pushes cachedTransform.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int get_cachedTransform(System.IntPtr L) {
            object obj = Lua.LuaManager.GetLuaObject(L, 1);
            if (obj == null) {
                LuaInterface.LuaDLL.luaL_error(L, ObfuscatedStrings.StringPool.Get(763286));
            }
            global::UIRect rect = (global::UIRect)obj;
            Lua.LuaManager.Push(L, rect.cachedTransform);
            return 1;
        }
        /// <summary>
        /// Read-only getter that pushes anchorCamera as a wrapped object.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int get_anchorCamera(System.IntPtr L) {
            object obj = Lua.LuaManager.GetLuaObject(L, 1);
            if (obj == null) {
                LuaInterface.LuaDLL.luaL_error(L, ObfuscatedStrings.StringPool.Get(865490));
            }
            global::UIRect rect = (global::UIRect)obj;
            Lua.LuaManager.Push(L, rect.anchorCamera);
            return 1;
        }
        /// <summary>
        /// Read-only getter that pushes the boolean isFullyAnchored.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int get_isFullyAnchored(System.IntPtr L) {
            object obj = Lua.LuaManager.GetLuaObject(L, 1);
            if (obj == null) {
                LuaInterface.LuaDLL.luaL_error(L, ObfuscatedStrings.StringPool.Get(865578));
            }
            global::UIRect rect = (global::UIRect)obj;
            Lua.LuaManager.Push(L, rect.isFullyAnchored);
            return 1;
        }
        /// <summary>
        /// Read-only getter that pushes the boolean isAnchoredHorizontally.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int get_isAnchoredHorizontally(System.IntPtr L) {
            object obj = Lua.LuaManager.GetLuaObject(L, 1);
            if (obj == null) {
                LuaInterface.LuaDLL.luaL_error(L, ObfuscatedStrings.StringPool.Get(822940));
            }
            global::UIRect rect = (global::UIRect)obj;
            Lua.LuaManager.Push(L, rect.isAnchoredHorizontally);
            return 1;
        }
        /// <summary>
        /// Read-only getter that pushes the boolean isAnchoredVertically.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int get_isAnchoredVertically(System.IntPtr L) {
            object obj = Lua.LuaManager.GetLuaObject(L, 1);
            if (obj == null) {
                LuaInterface.LuaDLL.luaL_error(L, ObfuscatedStrings.StringPool.Get(823048));
            }
            global::UIRect rect = (global::UIRect)obj;
            Lua.LuaManager.Push(L, rect.isAnchoredVertically);
            return 1;
        }
        /// <summary>
        /// Read-only getter that pushes the boolean canBeAnchored.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int get_canBeAnchored(System.IntPtr L) {
            object obj = Lua.LuaManager.GetLuaObject(L, 1);
            if (obj == null) {
                LuaInterface.LuaDLL.luaL_error(L, ObfuscatedStrings.StringPool.Get(838372));
            }
            global::UIRect rect = (global::UIRect)obj;
            Lua.LuaManager.Push(L, rect.canBeAnchored);
            return 1;
        }
        /// <summary>
        /// Read-only getter that pushes the parent member of the UIRect as one value.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int get_parent(System.IntPtr L) {
            object obj = Lua.LuaManager.GetLuaObject(L, 1);
            if (obj == null) {
                LuaInterface.LuaDLL.luaL_error(L, ObfuscatedStrings.StringPool.Get(755688));
            }
            global::UIRect rect = (global::UIRect)obj;
            Lua.LuaManager.Push(L, rect.parent);
            return 1;
        }
        /// <summary>
        /// Read-only getter that pushes the root member of the UIRect as one value.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int get_root(System.IntPtr L) {
            object obj = Lua.LuaManager.GetLuaObject(L, 1);
            if (obj == null) {
                LuaInterface.LuaDLL.luaL_error(L, ObfuscatedStrings.StringPool.Get(756040));
            }
            global::UIRect rect = (global::UIRect)obj;
            Lua.LuaManager.Push(L, rect.root);
            return 1;
        }
        /// <summary>
        /// Read-only getter that pushes the boolean isAnchored.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int get_isAnchored(System.IntPtr L) {
            object obj = Lua.LuaManager.GetLuaObject(L, 1);
            if (obj == null) {
                LuaInterface.LuaDLL.luaL_error(L, ObfuscatedStrings.StringPool.Get(865672));
            }
            global::UIRect rect = (global::UIRect)obj;
            Lua.LuaManager.Push(L, rect.isAnchored);
            return 1;
        }
        /// <summary>
        /// Pushes the float alpha. Unlike finalAlpha's setter path, alpha writes go through
        /// set_alpha below.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int get_alpha(System.IntPtr L) {
            object obj = Lua.LuaManager.GetLuaObject(L, 1);
            if (obj == null) {
                LuaInterface.LuaDLL.luaL_error(L, ObfuscatedStrings.StringPool.Get(838462));
            }
            global::UIRect rect = (global::UIRect)obj;
            Lua.LuaManager.Push(L, rect.alpha);
            return 1;
        }
        /// <summary>
        /// Reads slot 3 as a number, narrows it to float and assigns it to alpha, returning no
        /// values.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int set_alpha(System.IntPtr L) {
            object obj = Lua.LuaManager.GetLuaObject(L, 1);
            if (obj == null) {
                LuaInterface.LuaDLL.luaL_error(L, ObfuscatedStrings.StringPool.Get(838536));
            }
            global::UIRect rect = (global::UIRect)obj;
            rect.alpha = (float)Lua.LuaManager.GetNumber(L, 3);
            return 0;
        }
        /// <summary>
        /// Read-only. The localCorners array is pushed through the IEnumerable&lt;Vector3&gt;
        /// overload, the same path GetSides uses.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int get_localCorners(System.IntPtr L) {
            object obj = Lua.LuaManager.GetLuaObject(L, 1);
            if (obj == null) {
                LuaInterface.LuaDLL.luaL_error(L, ObfuscatedStrings.StringPool.Get(826406));
            }
            global::UIRect rect = (global::UIRect)obj;
            Lua.LuaManager.Push<UnityEngine.Vector3>(L, (System.Collections.Generic.IEnumerable<UnityEngine.Vector3>)rect.localCorners);
            return 1;
        }
        /// <summary>
        /// Read-only. The worldCorners array is pushed through the IEnumerable&lt;Vector3&gt;
        /// overload, so Lua receives one value holding all the corners.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int get_worldCorners(System.IntPtr L) {
            object obj = Lua.LuaManager.GetLuaObject(L, 1);
            if (obj == null) {
                LuaInterface.LuaDLL.luaL_error(L, ObfuscatedStrings.StringPool.Get(826494));
            }
            global::UIRect rect = (global::UIRect)obj;
            Lua.LuaManager.Push<UnityEngine.Vector3>(L, (System.Collections.Generic.IEnumerable<UnityEngine.Vector3>)rect.worldCorners);
            return 1;
        }
    }
}
