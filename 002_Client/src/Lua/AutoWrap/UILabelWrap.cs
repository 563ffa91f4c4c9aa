/*
 * Exposes the UILabel component to Lua scripts. Register hands LuaManager a table of callable
 * methods and a table of named fields, each backed by a static callback in this class. Every
 * callback gets the Lua state, reads its arguments from the Lua stack by slot number, and calls
 * either the matching UILabel member or a static helper on Unique.UIEngine.ExtendedUILabel. It
 * then pushes any result and returns how many values it left for Lua. Method callbacks check the
 * argument count first and raise a Lua error on a mismatch; field callbacks raise an error when
 * slot 1 does not resolve to an object. Register must run on a state before Lua code can reach any
 * of the callbacks.
 */
namespace Lua.AutoWrap
{
    using Lua;
    using LuaInterface;
    using System;
    using UnityEngine;

    /// <summary>
    /// Has no fields, so every callback works only on the stack of the state it is given and keeps
    /// nothing between calls.
    /// </summary>
    public class UILabelWrap
    {
        /// <summary>
        /// Builds both tables and binds them under the Lua name "UILabel" to typeof(UILabel),
        /// passing typeof(UIWidget) as the final argument. Lua scripts reach members only by the
        /// strings given here. SetLabelAplpha and ambigiousFont therefore keep exactly these
        /// spellings, and renaming an entry stops scripts from finding it even though the C#
        /// callback is unchanged.
        /// </summary>
        public static void Register(IntPtr L)
        {
            // Each LuaMethod pairs a Lua-visible name with its callback. The constructor is listed
            // under the lowercase name "new" but is implemented by New, and GetClassType sits
            // beside the instance methods although it ignores its arguments.
            LuaMethod[] methods = new LuaMethod[] { 
                new LuaMethod(("new"), new LuaCSFunction(UILabelWrap.New)), new LuaMethod(("GetClassType"), new LuaCSFunction(UILabelWrap.GetClassType)), new LuaMethod(("ApplyOffset"), new LuaCSFunction(UILabelWrap.ApplyOffset)), new LuaMethod(("ApplyShadow"), new LuaCSFunction(UILabelWrap.ApplyShadow)), new LuaMethod(("AssumeNaturalSize"), new LuaCSFunction(UILabelWrap.AssumeNaturalSize)), new LuaMethod(("CalculateOffsetToFit"), new LuaCSFunction(UILabelWrap.CalculateOffsetToFit)), new LuaMethod(("GetCharacterIndex"), new LuaCSFunction(UILabelWrap.GetCharacterIndex)), new LuaMethod(("GetCharacterIndexAtPosition"), new LuaCSFunction(UILabelWrap.GetCharacterIndexAtPosition)), new LuaMethod(("GetLineHeightEx"), new LuaCSFunction(UILabelWrap.GetLineHeightEx)), new LuaMethod(("GetSides"), new LuaCSFunction(UILabelWrap.GetSides)), 
                new LuaMethod(("GetTextEx"), new LuaCSFunction(UILabelWrap.GetTextEx)), new LuaMethod(("GetUrlAtCharacterIndex"), new LuaCSFunction(UILabelWrap.GetUrlAtCharacterIndex)), new LuaMethod(("GetUrlAtPosition"), new LuaCSFunction(UILabelWrap.GetUrlAtPosition)), new LuaMethod(("GetWordAtCharacterIndex"), new LuaCSFunction(UILabelWrap.GetWordAtCharacterIndex)), new LuaMethod(("GetWordAtPosition"), new LuaCSFunction(UILabelWrap.GetWordAtPosition)), new LuaMethod(("MakePixelPerfect"), new LuaCSFunction(UILabelWrap.MakePixelPerfect)), new LuaMethod(("MarkAsChanged"), new LuaCSFunction(UILabelWrap.MarkAsChanged)), new LuaMethod(("OnFill"), new LuaCSFunction(UILabelWrap.OnFill)), new LuaMethod(("PrintOverlay"), new LuaCSFunction(UILabelWrap.PrintOverlay)), 
                new LuaMethod(("ProcessText"), new LuaCSFunction(UILabelWrap.ProcessText)), new LuaMethod(("SetColorEx"), new LuaCSFunction(UILabelWrap.SetColorEx)), new LuaMethod(("SetCurrentPercent"), new LuaCSFunction(UILabelWrap.SetCurrentPercent)), new LuaMethod(("SetCurrentProgress"), new LuaCSFunction(UILabelWrap.SetCurrentProgress)), new LuaMethod(("SetCurrentSelection"), new LuaCSFunction(UILabelWrap.SetCurrentSelection)), new LuaMethod(("SetEffectColorEx"), new LuaCSFunction(UILabelWrap.SetEffectColorEx)), new LuaMethod(("SetLabelAplpha"), new LuaCSFunction(UILabelWrap.SetLabelAplpha)), new LuaMethod(("SetSupportEncodingEx"), new LuaCSFunction(UILabelWrap.SetSupportEncodingEx)), new LuaMethod(("SetTextEx"), new LuaCSFunction(UILabelWrap.SetTextEx)), new LuaMethod(("UpdateNGUIText"), new LuaCSFunction(UILabelWrap.UpdateNGUIText)), 
                new LuaMethod(("Wrap"), new LuaCSFunction(UILabelWrap.Wrap))
             };
            // Each LuaField carries a getter and a setter. The entries with null as the setter
            // have only a getter here: isAnchoredHorizontally, isAnchoredVertically,
            // defaultFontSize, effectiveSpacingX, effectiveSpacingY, localCorners, worldCorners,
            // drawingDimensions, processedText, printedSize and localSize. Enum-typed fields
            // travel as plain integers in both directions: alignment, fontStyle, effectStyle,
            // overflowMethod, symbolStyle and keepCrispWhenShrunk.
            LuaField[] fields = new LuaField[] { 
                new LuaField(("keepCrispWhenShrunk"), new LuaCSFunction(UILabelWrap.get_keepCrispWhenShrunk), new LuaCSFunction(UILabelWrap.set_keepCrispWhenShrunk)), new LuaField(("isAnchoredHorizontally"), new LuaCSFunction(UILabelWrap.get_isAnchoredHorizontally), null), new LuaField(("isAnchoredVertically"), new LuaCSFunction(UILabelWrap.get_isAnchoredVertically), null), new LuaField(("material"), new LuaCSFunction(UILabelWrap.get_material), new LuaCSFunction(UILabelWrap.set_material)), new LuaField(("bitmapFont"), new LuaCSFunction(UILabelWrap.get_bitmapFont), new LuaCSFunction(UILabelWrap.set_bitmapFont)), new LuaField(("trueTypeFont"), new LuaCSFunction(UILabelWrap.get_trueTypeFont), new LuaCSFunction(UILabelWrap.set_trueTypeFont)), new LuaField(("ambigiousFont"), new LuaCSFunction(UILabelWrap.get_ambigiousFont), new LuaCSFunction(UILabelWrap.set_ambigiousFont)), new LuaField(("text"), new LuaCSFunction(UILabelWrap.get_text), new LuaCSFunction(UILabelWrap.set_text)), new LuaField(("defaultFontSize"), new LuaCSFunction(UILabelWrap.get_defaultFontSize), null), 
                new LuaField(("fontSize"), new LuaCSFunction(UILabelWrap.get_fontSize), new LuaCSFunction(UILabelWrap.set_fontSize)), new LuaField(("fontStyle"), new LuaCSFunction(UILabelWrap.get_fontStyle), new LuaCSFunction(UILabelWrap.set_fontStyle)), new LuaField(("alignment"), new LuaCSFunction(UILabelWrap.get_alignment), new LuaCSFunction(UILabelWrap.set_alignment)), new LuaField(("applyGradient"), new LuaCSFunction(UILabelWrap.get_applyGradient), new LuaCSFunction(UILabelWrap.set_applyGradient)), new LuaField(("gradientTop"), new LuaCSFunction(UILabelWrap.get_gradientTop), new LuaCSFunction(UILabelWrap.set_gradientTop)), new LuaField(("gradientBottom"), new LuaCSFunction(UILabelWrap.get_gradientBottom), new LuaCSFunction(UILabelWrap.set_gradientBottom)), new LuaField(("spacingX"), new LuaCSFunction(UILabelWrap.get_spacingX), new LuaCSFunction(UILabelWrap.set_spacingX)), new LuaField(("spacingY"), new LuaCSFunction(UILabelWrap.get_spacingY), new LuaCSFunction(UILabelWrap.set_spacingY)), 
                new LuaField(("useFloatSpacing"), new LuaCSFunction(UILabelWrap.get_useFloatSpacing), new LuaCSFunction(UILabelWrap.set_useFloatSpacing)), new LuaField(("floatSpacingX"), new LuaCSFunction(UILabelWrap.get_floatSpacingX), new LuaCSFunction(UILabelWrap.set_floatSpacingX)), new LuaField(("floatSpacingY"), new LuaCSFunction(UILabelWrap.get_floatSpacingY), new LuaCSFunction(UILabelWrap.set_floatSpacingY)), new LuaField(("effectiveSpacingY"), new LuaCSFunction(UILabelWrap.get_effectiveSpacingY), null), new LuaField(("effectiveSpacingX"), new LuaCSFunction(UILabelWrap.get_effectiveSpacingX), null), new LuaField(("supportEncoding"), new LuaCSFunction(UILabelWrap.get_supportEncoding), new LuaCSFunction(UILabelWrap.set_supportEncoding)), new LuaField(("symbolStyle"), new LuaCSFunction(UILabelWrap.get_symbolStyle), new LuaCSFunction(UILabelWrap.set_symbolStyle)), 
                new LuaField(("overflowMethod"), new LuaCSFunction(UILabelWrap.get_overflowMethod), new LuaCSFunction(UILabelWrap.set_overflowMethod)), new LuaField(("multiLine"), new LuaCSFunction(UILabelWrap.get_multiLine), new LuaCSFunction(UILabelWrap.set_multiLine)), new LuaField(("localCorners"), new LuaCSFunction(UILabelWrap.get_localCorners), null), new LuaField(("worldCorners"), new LuaCSFunction(UILabelWrap.get_worldCorners), null), new LuaField(("drawingDimensions"), new LuaCSFunction(UILabelWrap.get_drawingDimensions), null), new LuaField(("maxLineCount"), new LuaCSFunction(UILabelWrap.get_maxLineCount), new LuaCSFunction(UILabelWrap.set_maxLineCount)), new LuaField(("effectStyle"), new LuaCSFunction(UILabelWrap.get_effectStyle), new LuaCSFunction(UILabelWrap.set_effectStyle)), new LuaField(("effectColor"), new LuaCSFunction(UILabelWrap.get_effectColor), new LuaCSFunction(UILabelWrap.set_effectColor)), 
                new LuaField(("effectDistance"), new LuaCSFunction(UILabelWrap.get_effectDistance), new LuaCSFunction(UILabelWrap.set_effectDistance)), new LuaField(("processedText"), new LuaCSFunction(UILabelWrap.get_processedText), null), new LuaField(("printedSize"), new LuaCSFunction(UILabelWrap.get_printedSize), null), new LuaField(("localSize"), new LuaCSFunction(UILabelWrap.get_localSize), null)
             };
            LuaManager.RegisterLib(L, ("UILabel"), typeof(UILabel), methods, fields, typeof(UIWidget));
        }

        /// <summary>
        /// Backs ApplyOffset and returns its Vector2 result to Lua. The attribute marks every
        /// callback in this class because each is handed to native Lua as a function pointer, and
        /// ahead-of-time compiled Mono builds can only do that for methods marked this way.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int ApplyOffset(IntPtr L)
        {
            // lua_gettop returns the number of values on the stack, which is the argument count
            // including the label in slot 1. A method-style call such as label:ApplyOffset(verts,
            // 0) therefore gives 3.
            int num = LuaDLL.lua_gettop(L);
            if (num == 3)
            {
                UILabel netObject = (UILabel) LuaManager.GetNetObject(L, 1);
                // Slot 2 is cast straight to BetterList<Vector3>. An object of another type fails
                // with an InvalidCastException in C# rather than a Lua argument error.
                BetterList<Vector3> verts = (BetterList<Vector3>) LuaManager.GetNetObject(L, 2);
                // The Lua number is cast to int, which drops the fraction toward zero: 2.9 arrives
                // as 2 and -1.5 as -1.
                int num2 = (int) LuaManager.GetNumber(L, 3);
                Vector2 vector = netObject.ApplyOffset(verts, num2);
                LuaManager.Push(L, vector);
                // Returning 1 tells Lua that exactly one value, the pushed Vector2, is the call's
                // result.
                return 1;
            }
            // The message is the method name with the received count appended and no separator, so
            // a call with two values reports "invalid arguments to method: UILabel.ApplyOffset2".
            // The return after it only matters if luaL_error comes back, and then Lua sees no
            // results.
            LuaDLL.luaL_error(L, ("invalid arguments to method: UILabel.ApplyOffset") + num);
            return 0;
        }

        /// <summary>
        /// Backs ApplyShadow. It needs exactly eight values: the label, the vertex, UV and colour
        /// lists, two start indices, and the x and y offsets. It returns 0, so the call gives Lua
        /// no value.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int ApplyShadow(IntPtr L)
        {
            int num = LuaDLL.lua_gettop(L);
            if (num == 8)
            {
                UILabel netObject = (UILabel) LuaManager.GetNetObject(L, 1);
                BetterList<Vector3> verts = (BetterList<Vector3>) LuaManager.GetNetObject(L, 2);
                BetterList<Vector2> uvs = (BetterList<Vector2>) LuaManager.GetNetObject(L, 3);
                BetterList<Color32> cols = (BetterList<Color32>) LuaManager.GetNetObject(L, 4);
                // Both start indices are truncated to int and both offsets are narrowed from the
                // Lua number to float before the call, so 3.7 becomes 3 and very precise offsets
                // lose digits.
                int verticlesStart = (int) LuaManager.GetNumber(L, 5);
                int shadowStart = (int) LuaManager.GetNumber(L, 6);
                float x = (float) LuaManager.GetNumber(L, 7);
                float y = (float) LuaManager.GetNumber(L, 8);
                netObject.ApplyShadow(verts, uvs, cols, verticlesStart, shadowStart, x, y);
                return 0;
            }
            LuaDLL.luaL_error(L, ("invalid arguments to method: UILabel.ApplyShadow") + num);
            return 0;
        }

        /// <summary>
        /// Backs AssumeNaturalSize, which takes only the label. Any extra argument changes the
        /// count, even a trailing nil as in label:AssumeNaturalSize(nil), which gives 2, and the
        /// call then raises the error instead of ignoring it.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int AssumeNaturalSize(IntPtr L)
        {
            int num = LuaDLL.lua_gettop(L);
            if (num == 1)
            {
                UILabel netObject = (UILabel) LuaManager.GetNetObject(L, 1);
                netObject.AssumeNaturalSize();
                return 0;
            }
            LuaDLL.luaL_error(L, ("invalid arguments to method: UILabel.AssumeNaturalSize") + num);
            return 0;
        }

        /// <summary>
        /// Backs CalculateOffsetToFit. Slot 2 is read as a string, and the int result goes back
        /// through lua_pushnumber, so Lua receives it as an ordinary number.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int CalculateOffsetToFit(IntPtr L)
        {
            int num = LuaDLL.lua_gettop(L);
            if (num == 2)
            {
                UILabel netObject = (UILabel) LuaManager.GetNetObject(L, 1);
                string cachedString = LuaManager.GetString(L, 2);
                int count = netObject.CalculateOffsetToFit(cachedString);
                LuaDLL.lua_pushnumber(L, count);
                return 1;
            }
            LuaDLL.luaL_error(L, ("invalid arguments to method: UILabel.CalculateOffsetToFit") + num);
            return 0;
        }

        /// <summary>
        /// Backs GetCharacterIndex. The key in slot 3 is a Lua number, cast to int and then to
        /// UnityEngine.KeyCode. Scripts must therefore pass the enum's numeric value, and any
        /// integer is accepted whether or not it names a defined key.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetCharacterIndex(IntPtr L)
        {
            int num = LuaDLL.lua_gettop(L);
            if (num == 3)
            {
                UILabel netObject = (UILabel) LuaManager.GetNetObject(L, 1);
                int currentIndex = (int) LuaManager.GetNumber(L, 2);
                KeyCode key = (KeyCode) ((int) LuaManager.GetNumber(L, 3));
                int num3 = netObject.GetCharacterIndex(currentIndex, key);
                LuaDLL.lua_pushnumber(L, num3);
                return 1;
            }
            LuaDLL.luaL_error(L, ("invalid arguments to method: UILabel.GetCharacterIndex") + num);
            return 0;
        }

        /// <summary>
        /// Backs GetCharacterIndexAtPosition, which has two overloads chosen by the value in slot
        /// 2. CheckTypes is given start slot 1 and the three expected types. When it matches,
        /// meaning slot 2 is a Lua table, the position is read as a Vector2 and the Vector2
        /// overload runs.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetCharacterIndexAtPosition(IntPtr L)
        {
            int num = LuaDLL.lua_gettop(L);
            if ((num == 3) && LuaManager.CheckTypes(L, 1, typeof(UILabel), typeof(LuaTable), typeof(bool)))
            {
                UILabel netObject = (UILabel) LuaManager.GetNetObject(L, 1);
                // GetVector2 converts the table in slot 2 into a Vector2 before the call.
                Vector2 cachedStruct = LuaManager.GetVector2(L, 2);
                bool precise = LuaManager.GetBoolean(L, 3);
                int num3 = netObject.GetCharacterIndexAtPosition(cachedStruct, precise);
                LuaDLL.lua_pushnumber(L, num3);
                return 1;
            }
            // Every other three-argument call lands here, including one whose third value failed
            // the boolean check. Slot 2 is read with GetVector3 and slot 3 with GetBoolean without
            // further type checks, so only a table in slot 2 selects the Vector2 overload.
            if (num == 3)
            {
                UILabel netObject = (UILabel) LuaManager.GetNetObject(L, 1);
                Vector3 vector2 = LuaManager.GetVector3(L, 2);
                bool flag2 = LuaManager.GetBoolean(L, 3);
                int num4 = netObject.GetCharacterIndexAtPosition(vector2, flag2);
                LuaDLL.lua_pushnumber(L, num4);
                return 1;
            }
            // Reached only when the count is not 3. Type mismatches never arrive here, because the
            // second branch takes any three-argument call.
            LuaDLL.luaL_error(L, ("invalid arguments to method: UILabel.GetCharacterIndexAtPosition") + num);
            return 0;
        }

        /// <summary>
        /// Backs GetLineHeightEx, which is not called on the label. The label is passed to the
        /// static helper Unique.UIEngine.ExtendedUILabel.GetLineHeightEx, and its int result goes
        /// back as a Lua number.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetLineHeightEx(IntPtr L)
        {
            int num = LuaDLL.lua_gettop(L);
            if (num == 1)
            {
                UILabel label = (UILabel) LuaManager.GetNetObject(L, 1);
                int num2 = Unique.UIEngine.ExtendedUILabel.GetLineHeightEx(label);
                LuaDLL.lua_pushnumber(L, num2);
                return 1;
            }
            LuaDLL.luaL_error(L, ("invalid arguments to method: UILabel.GetLineHeightEx") + num);
            return 0;
        }

        /// <summary>
        /// Backs GetSides. Slot 2 is cast to Transform before GetSides is called with it, and the
        /// returned Vector3 array is pushed through the generic array overload Push&lt;Vector3&gt;
        /// as a single result.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetSides(IntPtr L)
        {
            int num = LuaDLL.lua_gettop(L);
            if (num == 2)
            {
                UILabel netObject = (UILabel) LuaManager.GetNetObject(L, 1);
                Transform relativeTo = (Transform) LuaManager.GetNetObject(L, 2);
                Vector3[] sides = netObject.GetSides(relativeTo);
                LuaManager.Push<Vector3>(L, sides);
                return 1;
            }
            LuaDLL.luaL_error(L, ("invalid arguments to method: UILabel.GetSides") + num);
            return 0;
        }

        /// <summary>
        /// Backs GetTextEx through the ExtendedUILabel helper rather than the label's own text
        /// property. The string comes back through lua_pushstring, while get_text uses
        /// LuaManager.Push.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetTextEx(IntPtr L)
        {
            int num = LuaDLL.lua_gettop(L);
            if (num == 1)
            {
                UILabel label = (UILabel) LuaManager.GetNetObject(L, 1);
                string textEx = Unique.UIEngine.ExtendedUILabel.GetTextEx(label);
                LuaDLL.lua_pushstring(L, textEx);
                return 1;
            }
            LuaDLL.luaL_error(L, ("invalid arguments to method: UILabel.GetTextEx") + num);
            return 0;
        }

        /// <summary>
        /// Backs GetUrlAtCharacterIndex. The index in slot 2 is truncated to int, and the returned
        /// string is pushed as the one result.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetUrlAtCharacterIndex(IntPtr L)
        {
            int num = LuaDLL.lua_gettop(L);
            if (num == 2)
            {
                UILabel netObject = (UILabel) LuaManager.GetNetObject(L, 1);
                int currentIndex = (int) LuaManager.GetNumber(L, 2);
                string urlAtCharacterIndex = netObject.GetUrlAtCharacterIndex(currentIndex);
                LuaDLL.lua_pushstring(L, urlAtCharacterIndex);
                return 1;
            }
            LuaDLL.luaL_error(L, ("invalid arguments to method: UILabel.GetUrlAtCharacterIndex") + num);
            return 0;
        }

        /// <summary>
        /// Backs GetUrlAtPosition. It uses the same dispatch as GetCharacterIndexAtPosition with
        /// two values instead of three: a table in slot 2 selects the Vector2 overload.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetUrlAtPosition(IntPtr L)
        {
            int num = LuaDLL.lua_gettop(L);
            if ((num == 2) && LuaManager.CheckTypes(L, 1, typeof(UILabel), typeof(LuaTable)))
            {
                UILabel netObject = (UILabel) LuaManager.GetNetObject(L, 1);
                Vector2 cachedStruct = LuaManager.GetVector2(L, 2);
                string urlAtPosition = netObject.GetUrlAtPosition(cachedStruct);
                LuaDLL.lua_pushstring(L, urlAtPosition);
                return 1;
            }
            // Any other two-argument call reads slot 2 as a Vector3, whatever its Lua type.
            if (num == 2)
            {
                UILabel netObject = (UILabel) LuaManager.GetNetObject(L, 1);
                Vector3 vector2 = LuaManager.GetVector3(L, 2);
                string str3 = netObject.GetUrlAtPosition(vector2);
                LuaDLL.lua_pushstring(L, str3);
                return 1;
            }
            LuaDLL.luaL_error(L, ("invalid arguments to method: UILabel.GetUrlAtPosition") + num);
            return 0;
        }

        /// <summary>
        /// Backs GetWordAtCharacterIndex. It has the same shape as GetUrlAtCharacterIndex: an int
        /// index from slot 2 and one string result.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetWordAtCharacterIndex(IntPtr L)
        {
            int num = LuaDLL.lua_gettop(L);
            if (num == 2)
            {
                UILabel netObject = (UILabel) LuaManager.GetNetObject(L, 1);
                int currentIndex = (int) LuaManager.GetNumber(L, 2);
                string wordAtCharacterIndex = netObject.GetWordAtCharacterIndex(currentIndex);
                LuaDLL.lua_pushstring(L, wordAtCharacterIndex);
                return 1;
            }
            LuaDLL.luaL_error(L, ("invalid arguments to method: UILabel.GetWordAtCharacterIndex") + num);
            return 0;
        }

        /// <summary>
        /// Backs GetWordAtPosition, chosen the same way as GetUrlAtPosition. CheckTypes picks the
        /// Vector2 overload for a table in slot 2.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetWordAtPosition(IntPtr L)
        {
            int num = LuaDLL.lua_gettop(L);
            if ((num == 2) && LuaManager.CheckTypes(L, 1, typeof(UILabel), typeof(LuaTable)))
            {
                UILabel netObject = (UILabel) LuaManager.GetNetObject(L, 1);
                Vector2 cachedStruct = LuaManager.GetVector2(L, 2);
                string wordAtPosition = netObject.GetWordAtPosition(cachedStruct);
                LuaDLL.lua_pushstring(L, wordAtPosition);
                return 1;
            }
            // The fallback branch reads slot 2 as a Vector3 for every remaining two-argument call.
            if (num == 2)
            {
                UILabel netObject = (UILabel) LuaManager.GetNetObject(L, 1);
                Vector3 vector2 = LuaManager.GetVector3(L, 2);
                string str3 = netObject.GetWordAtPosition(vector2);
                LuaDLL.lua_pushstring(L, str3);
                return 1;
            }
            LuaDLL.luaL_error(L, ("invalid arguments to method: UILabel.GetWordAtPosition") + num);
            return 0;
        }

        /// <summary>
        /// Field getters skip the argument-count check. Slot 1 is resolved with GetLuaObject, and a
        /// null result raises "attempt to index alignment on a nil value". The enum is pushed as
        /// its int value, so Lua code compares alignments against numbers, and set_alignment casts
        /// them back.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_alignment(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, ("attempt to index alignment on a nil value"));
            }
            UILabel label = (UILabel) luaObject;
            LuaManager.Push(L, (int) label.alignment);
            return 1;
        }

        /// <summary>
        /// Pushes the ambigiousFont reference as it stands. The matching setter casts to
        /// UnityEngine.Object, the widest type used by the font setters in this class.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_ambigiousFont(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, ("attempt to index ambigiousFont on a nil value"));
            }
            UILabel label = (UILabel) luaObject;
            LuaManager.Push(L, label.ambigiousFont);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_applyGradient(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, ("attempt to index applyGradient on a nil value"));
            }
            UILabel label = (UILabel) luaObject;
            LuaManager.Push(L, label.applyGradient);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_bitmapFont(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, ("attempt to index bitmapFont on a nil value"));
            }
            UILabel label = (UILabel) luaObject;
            LuaManager.Push(L, label.bitmapFont);
            return 1;
        }

        /// <summary>
        /// Has a null setter in the field table, so this getter is the only callback registered for
        /// defaultFontSize.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_defaultFontSize(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, ("attempt to index defaultFontSize on a nil value"));
            }
            UILabel label = (UILabel) luaObject;
            LuaManager.Push(L, label.defaultFontSize);
            return 1;
        }

        /// <summary>
        /// drawingDimensions is read-only here. Its value is pushed through LuaManager.Push as a
        /// single result.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_drawingDimensions(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, ("attempt to index drawingDimensions on a nil value"));
            }
            UILabel label = (UILabel) luaObject;
            LuaManager.Push(L, label.drawingDimensions);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_effectColor(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, ("attempt to index effectColor on a nil value"));
            }
            UILabel label = (UILabel) luaObject;
            LuaManager.Push(L, label.effectColor);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_effectDistance(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, ("attempt to index effectDistance on a nil value"));
            }
            UILabel label = (UILabel) luaObject;
            LuaManager.Push(L, label.effectDistance);
            return 1;
        }

        /// <summary>
        /// effectiveSpacingX and effectiveSpacingY are read-only from Lua. Spacing is changed
        /// through spacingX, spacingY, floatSpacingX and floatSpacingY, whose setters are
        /// registered.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_effectiveSpacingX(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, ("attempt to index effectiveSpacingX on a nil value"));
            }
            UILabel label = (UILabel) luaObject;
            LuaManager.Push(L, label.effectiveSpacingX);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_effectiveSpacingY(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, ("attempt to index effectiveSpacingY on a nil value"));
            }
            UILabel label = (UILabel) luaObject;
            LuaManager.Push(L, label.effectiveSpacingY);
            return 1;
        }

        /// <summary>
        /// Pushes effectStyle as the int of its UILabel.Effect value. set_effectStyle performs the
        /// reverse cast, so the two must stay in step if the enum changes.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_effectStyle(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, ("attempt to index effectStyle on a nil value"));
            }
            UILabel label = (UILabel) luaObject;
            LuaManager.Push(L, (int) label.effectStyle);
            return 1;
        }

        /// <summary>
        /// floatSpacingX is pushed as its float. It pairs with the float-narrowing setter
        /// set_floatSpacingX.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_floatSpacingX(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, ("attempt to index floatSpacingX on a nil value"));
            }
            UILabel label = (UILabel) luaObject;
            LuaManager.Push(L, label.floatSpacingX);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_floatSpacingY(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, ("attempt to index floatSpacingY on a nil value"));
            }
            UILabel label = (UILabel) luaObject;
            LuaManager.Push(L, label.floatSpacingY);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_fontSize(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, ("attempt to index fontSize on a nil value"));
            }
            UILabel label = (UILabel) luaObject;
            LuaManager.Push(L, label.fontSize);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_fontStyle(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, ("attempt to index fontStyle on a nil value"));
            }
            UILabel label = (UILabel) luaObject;
            // fontStyle is pushed as the int of UnityEngine.FontStyle, and set_fontStyle casts Lua
            // numbers back to that enum.
            LuaManager.Push(L, (int) label.fontStyle);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_gradientBottom(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, ("attempt to index gradientBottom on a nil value"));
            }
            UILabel label = (UILabel) luaObject;
            LuaManager.Push(L, label.gradientBottom);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_gradientTop(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, ("attempt to index gradientTop on a nil value"));
            }
            UILabel label = (UILabel) luaObject;
            LuaManager.Push(L, label.gradientTop);
            return 1;
        }

        /// <summary>
        /// isAnchoredHorizontally and isAnchoredVertically have only getters. Each pushes the
        /// label's bool as a single result.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_isAnchoredHorizontally(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, ("attempt to index isAnchoredHorizontally on a nil value"));
            }
            UILabel label = (UILabel) luaObject;
            LuaManager.Push(L, label.isAnchoredHorizontally);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_isAnchoredVertically(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, ("attempt to index isAnchoredVertically on a nil value"));
            }
            UILabel label = (UILabel) luaObject;
            LuaManager.Push(L, label.isAnchoredVertically);
            return 1;
        }

        /// <summary>
        /// Pushes keepCrispWhenShrunk as the int of its UILabel.Crispness value, which
        /// set_keepCrispWhenShrunk converts back.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_keepCrispWhenShrunk(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, ("attempt to index keepCrispWhenShrunk on a nil value"));
            }
            UILabel label = (UILabel) luaObject;
            LuaManager.Push(L, (int) label.keepCrispWhenShrunk);
            return 1;
        }

        /// <summary>
        /// localCorners goes through the array overload Push&lt;Vector3&gt;, and worldCorners does
        /// the same. Neither field has a setter.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_localCorners(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, ("attempt to index localCorners on a nil value"));
            }
            UILabel label = (UILabel) luaObject;
            LuaManager.Push<Vector3>(L, label.localCorners);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_localSize(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, ("attempt to index localSize on a nil value"));
            }
            UILabel label = (UILabel) luaObject;
            LuaManager.Push(L, label.localSize);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_material(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, ("attempt to index material on a nil value"));
            }
            UILabel label = (UILabel) luaObject;
            LuaManager.Push(L, label.material);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_maxLineCount(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, ("attempt to index maxLineCount on a nil value"));
            }
            UILabel label = (UILabel) luaObject;
            LuaManager.Push(L, label.maxLineCount);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_multiLine(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, ("attempt to index multiLine on a nil value"));
            }
            UILabel label = (UILabel) luaObject;
            LuaManager.Push(L, label.multiLine);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_overflowMethod(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, ("attempt to index overflowMethod on a nil value"));
            }
            UILabel label = (UILabel) luaObject;
            // overflowMethod is pushed as the int of UILabel.Overflow, which matches the cast in
            // set_overflowMethod.
            LuaManager.Push(L, (int) label.overflowMethod);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_printedSize(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, ("attempt to index printedSize on a nil value"));
            }
            UILabel label = (UILabel) luaObject;
            LuaManager.Push(L, label.printedSize);
            return 1;
        }

        /// <summary>
        /// processedText has only a getter. It is pushed through LuaManager.Push, separate from the
        /// text field and from GetTextEx.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_processedText(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, ("attempt to index processedText on a nil value"));
            }
            UILabel label = (UILabel) luaObject;
            LuaManager.Push(L, label.processedText);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_spacingX(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, ("attempt to index spacingX on a nil value"));
            }
            UILabel label = (UILabel) luaObject;
            LuaManager.Push(L, label.spacingX);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_spacingY(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, ("attempt to index spacingY on a nil value"));
            }
            UILabel label = (UILabel) luaObject;
            LuaManager.Push(L, label.spacingY);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_supportEncoding(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, ("attempt to index supportEncoding on a nil value"));
            }
            UILabel label = (UILabel) luaObject;
            LuaManager.Push(L, label.supportEncoding);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_symbolStyle(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, ("attempt to index symbolStyle on a nil value"));
            }
            UILabel label = (UILabel) luaObject;
            // symbolStyle is pushed as an int. Its setter casts back to
            // global::NGUIText.SymbolStyle.
            LuaManager.Push(L, (int) label.symbolStyle);
            return 1;
        }

        /// <summary>
        /// Reads the label's text property directly. GetTextEx is the separate path through the
        /// ExtendedUILabel helper.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_text(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, ("attempt to index text on a nil value"));
            }
            UILabel label = (UILabel) luaObject;
            LuaManager.Push(L, label.text);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_trueTypeFont(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, ("attempt to index trueTypeFont on a nil value"));
            }
            UILabel label = (UILabel) luaObject;
            LuaManager.Push(L, label.trueTypeFont);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_useFloatSpacing(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, ("attempt to index useFloatSpacing on a nil value"));
            }
            UILabel label = (UILabel) luaObject;
            LuaManager.Push(L, label.useFloatSpacing);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_worldCorners(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, ("attempt to index worldCorners on a nil value"));
            }
            UILabel label = (UILabel) luaObject;
            LuaManager.Push<Vector3>(L, label.worldCorners);
            return 1;
        }

        /// <summary>
        /// Never reads the stack, so it accepts any arguments and always returns the UILabel type
        /// object as its one result.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetClassType(IntPtr L)
        {
            LuaManager.Push(L, typeof(UILabel));
            return 1;
        }

        /// <summary>
        /// Backs MakePixelPerfect, which takes only the label and returns nothing to Lua.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int MakePixelPerfect(IntPtr L)
        {
            int num = LuaDLL.lua_gettop(L);
            if (num == 1)
            {
                UILabel netObject = (UILabel) LuaManager.GetNetObject(L, 1);
                netObject.MakePixelPerfect();
                return 0;
            }
            LuaDLL.luaL_error(L, ("invalid arguments to method: UILabel.MakePixelPerfect") + num);
            return 0;
        }

        /// <summary>
        /// Backs MarkAsChanged, which takes only the label and returns no value.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int MarkAsChanged(IntPtr L)
        {
            int num = LuaDLL.lua_gettop(L);
            if (num == 1)
            {
                UILabel netObject = (UILabel) LuaManager.GetNetObject(L, 1);
                netObject.MarkAsChanged();
                return 0;
            }
            LuaDLL.luaL_error(L, ("invalid arguments to method: UILabel.MarkAsChanged") + num);
            return 0;
        }

        /// <summary>
        /// Reached from Lua under the name "new" and accepts only zero arguments. Calling it with
        /// colon syntax passes the class table as slot 1, which makes the count 1 and raises the
        /// ctor error.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int New(IntPtr L)
        {
            int num = LuaDLL.lua_gettop(L);
            if (num == 0)
            {
                UILabel o = new UILabel();
                // The created label is pushed and becomes the call's single result.
                LuaManager.Push(L, o);
                return 1;
            }
            // This message says "ctor method" and names New with a capital N, although Lua reaches
            // the callback as "new"; the count is appended as in the other errors.
            LuaDLL.luaL_error(L, ("invalid arguments to ctor method: UILabel.New") + num);
            return 0;
        }

        /// <summary>
        /// Backs OnFill. It needs the label plus the vertex, UV and colour lists in slots 2 to 4,
        /// each cast to its BetterList type, and it returns nothing.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int OnFill(IntPtr L)
        {
            int num = LuaDLL.lua_gettop(L);
            if (num == 4)
            {
                UILabel netObject = (UILabel) LuaManager.GetNetObject(L, 1);
                BetterList<Vector3> verts = (BetterList<Vector3>) LuaManager.GetNetObject(L, 2);
                BetterList<Vector2> uvs = (BetterList<Vector2>) LuaManager.GetNetObject(L, 3);
                BetterList<Color32> cols = (BetterList<Color32>) LuaManager.GetNetObject(L, 4);
                netObject.OnFill(verts, uvs, cols);
                return 0;
            }
            LuaDLL.luaL_error(L, ("invalid arguments to method: UILabel.OnFill") + num);
            return 0;
        }

        /// <summary>
        /// Backs PrintOverlay. It takes seven values: the label, start and end indices truncated to
        /// int, two UIGeometry objects, and two colours read with GetColor from slots 6 and 7, in
        /// the order PrintOverlay receives them.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int PrintOverlay(IntPtr L)
        {
            int num = LuaDLL.lua_gettop(L);
            if (num == 7)
            {
                UILabel netObject = (UILabel) LuaManager.GetNetObject(L, 1);
                int start = (int) LuaManager.GetNumber(L, 2);
                int end = (int) LuaManager.GetNumber(L, 3);
                UIGeometry shadow = (UIGeometry) LuaManager.GetNetObject(L, 4);
                UIGeometry highlight = (UIGeometry) LuaManager.GetNetObject(L, 5);
                Color cachedColor = LuaManager.GetColor(L, 6);
                Color color = LuaManager.GetColor(L, 7);
                netObject.PrintOverlay(start, end, shadow, highlight, cachedColor, color);
                return 0;
            }
            LuaDLL.luaL_error(L, ("invalid arguments to method: UILabel.PrintOverlay") + num);
            return 0;
        }

        /// <summary>
        /// Backs ProcessText, which takes only the label and returns no value.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int ProcessText(IntPtr L)
        {
            int num = LuaDLL.lua_gettop(L);
            if (num == 1)
            {
                UILabel netObject = (UILabel) LuaManager.GetNetObject(L, 1);
                netObject.ProcessText();
                return 0;
            }
            LuaDLL.luaL_error(L, ("invalid arguments to method: UILabel.ProcessText") + num);
            return 0;
        }

        /// <summary>
        /// Field setters read the new value from slot 3, with the label in slot 1; slot 2 is not
        /// read. The value is cast to UnityEngine.Object before assignment.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_ambigiousFont(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, ("attempt to index ambigiousFont on a nil value"));
            }
            UILabel label = (UILabel) luaObject;
            label.ambigiousFont = (UnityEngine.Object) LuaManager.GetNetObject(L, 3);
            return 0;
        }

        /// <summary>
        /// The boolean comes from slot 3 through GetBoolean.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_applyGradient(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, ("attempt to index applyGradient on a nil value"));
            }
            UILabel label = (UILabel) luaObject;
            label.applyGradient = LuaManager.GetBoolean(L, 3);
            return 0;
        }

        /// <summary>
        /// Slot 3 is cast to UIFont. An object of another type fails the cast with an
        /// InvalidCastException rather than a Lua error.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_bitmapFont(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, ("attempt to index bitmapFont on a nil value"));
            }
            UILabel label = (UILabel) luaObject;
            label.bitmapFont = (UIFont) LuaManager.GetNetObject(L, 3);
            return 0;
        }

        /// <summary>
        /// The colour in slot 3 is converted by GetColor, the same reader used for the gradient
        /// colours and PrintOverlay.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_effectColor(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, ("attempt to index effectColor on a nil value"));
            }
            UILabel label = (UILabel) luaObject;
            label.effectColor = LuaManager.GetColor(L, 3);
            return 0;
        }

        /// <summary>
        /// effectDistance is set from slot 3 read as a Vector2.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_effectDistance(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, ("attempt to index effectDistance on a nil value"));
            }
            UILabel label = (UILabel) luaObject;
            label.effectDistance = LuaManager.GetVector2(L, 3);
            return 0;
        }

        /// <summary>
        /// The number is truncated to int and then cast to UILabel.Effect. Any integer is accepted,
        /// defined member or not, and a value such as 1.8 becomes 1.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_effectStyle(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, ("attempt to index effectStyle on a nil value"));
            }
            UILabel label = (UILabel) luaObject;
            label.effectStyle = (UILabel.Effect) ((int) LuaManager.GetNumber(L, 3));
            return 0;
        }

        /// <summary>
        /// Narrows the Lua number to float before assignment. floatSpacingY below does the same.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_floatSpacingX(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, ("attempt to index floatSpacingX on a nil value"));
            }
            UILabel label = (UILabel) luaObject;
            label.floatSpacingX = (float) LuaManager.GetNumber(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_floatSpacingY(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, ("attempt to index floatSpacingY on a nil value"));
            }
            UILabel label = (UILabel) luaObject;
            label.floatSpacingY = (float) LuaManager.GetNumber(L, 3);
            return 0;
        }

        /// <summary>
        /// fontSize is truncated to int, so 14.9 sets 14.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_fontSize(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, ("attempt to index fontSize on a nil value"));
            }
            UILabel label = (UILabel) luaObject;
            label.fontSize = (int) LuaManager.GetNumber(L, 3);
            return 0;
        }

        /// <summary>
        /// Converts through int into UnityEngine.FontStyle, the reverse of get_fontStyle.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_fontStyle(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, ("attempt to index fontStyle on a nil value"));
            }
            UILabel label = (UILabel) luaObject;
            label.fontStyle = (FontStyle) ((int) LuaManager.GetNumber(L, 3));
            return 0;
        }

        /// <summary>
        /// The global:: prefix resolves NGUIText from the global namespace, so no type of the same
        /// name inside the Lua or Lua.AutoWrap namespaces can take its place.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_alignment(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, ("attempt to index alignment on a nil value"));
            }
            UILabel label = (UILabel) luaObject;
            label.alignment = (global::NGUIText.Alignment) ((int) LuaManager.GetNumber(L, 3));
            return 0;
        }

        /// <summary>
        /// The gradient colours are read from slot 3 with GetColor. gradientTop below follows the
        /// same pattern.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_gradientBottom(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, ("attempt to index gradientBottom on a nil value"));
            }
            UILabel label = (UILabel) luaObject;
            label.gradientBottom = LuaManager.GetColor(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_gradientTop(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, ("attempt to index gradientTop on a nil value"));
            }
            UILabel label = (UILabel) luaObject;
            label.gradientTop = LuaManager.GetColor(L, 3);
            return 0;
        }

        /// <summary>
        /// Converts the truncated number to UILabel.Crispness, matching the int pushed by
        /// get_keepCrispWhenShrunk.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_keepCrispWhenShrunk(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, ("attempt to index keepCrispWhenShrunk on a nil value"));
            }
            UILabel label = (UILabel) luaObject;
            label.keepCrispWhenShrunk = (UILabel.Crispness) ((int) LuaManager.GetNumber(L, 3));
            return 0;
        }

        /// <summary>
        /// Casts slot 3 to the fully qualified UnityEngine.Material before assigning it to the
        /// label.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_material(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, ("attempt to index material on a nil value"));
            }
            UILabel label = (UILabel) luaObject;
            label.material = (UnityEngine.Material) LuaManager.GetNetObject(L, 3);
            return 0;
        }

        /// <summary>
        /// maxLineCount is truncated to int before assignment. No range check is made here.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_maxLineCount(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, ("attempt to index maxLineCount on a nil value"));
            }
            UILabel label = (UILabel) luaObject;
            label.maxLineCount = (int) LuaManager.GetNumber(L, 3);
            return 0;
        }

        /// <summary>
        /// multiLine is read from slot 3 as a boolean.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_multiLine(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, ("attempt to index multiLine on a nil value"));
            }
            UILabel label = (UILabel) luaObject;
            label.multiLine = LuaManager.GetBoolean(L, 3);
            return 0;
        }

        /// <summary>
        /// Integer to UILabel.Overflow, the reverse of get_overflowMethod.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_overflowMethod(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, ("attempt to index overflowMethod on a nil value"));
            }
            UILabel label = (UILabel) luaObject;
            label.overflowMethod = (UILabel.Overflow) ((int) LuaManager.GetNumber(L, 3));
            return 0;
        }

        /// <summary>
        /// These are the integer spacing setters. The float pair has its own setters, and
        /// useFloatSpacing is a separate boolean field.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_spacingX(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, ("attempt to index spacingX on a nil value"));
            }
            UILabel label = (UILabel) luaObject;
            label.spacingX = (int) LuaManager.GetNumber(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_spacingY(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, ("attempt to index spacingY on a nil value"));
            }
            UILabel label = (UILabel) luaObject;
            label.spacingY = (int) LuaManager.GetNumber(L, 3);
            return 0;
        }

        /// <summary>
        /// Sets supportEncoding from slot 3. SetSupportEncodingEx is a separate method path through
        /// the ExtendedUILabel helper that reads its flag from slot 2.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_supportEncoding(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, ("attempt to index supportEncoding on a nil value"));
            }
            UILabel label = (UILabel) luaObject;
            label.supportEncoding = LuaManager.GetBoolean(L, 3);
            return 0;
        }

        /// <summary>
        /// Uses the same global:: qualification as set_alignment, here for NGUIText.SymbolStyle.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_symbolStyle(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, ("attempt to index symbolStyle on a nil value"));
            }
            UILabel label = (UILabel) luaObject;
            label.symbolStyle = (global::NGUIText.SymbolStyle) ((int) LuaManager.GetNumber(L, 3));
            return 0;
        }

        /// <summary>
        /// Assigns the string from slot 3 to the text property directly. SetTextEx instead routes a
        /// slot-2 string through the helper.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_text(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, ("attempt to index text on a nil value"));
            }
            UILabel label = (UILabel) luaObject;
            label.text = LuaManager.GetString(L, 3);
            return 0;
        }

        /// <summary>
        /// Slot 3 is cast to Font, which comes from UnityEngine through the using directive.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_trueTypeFont(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, ("attempt to index trueTypeFont on a nil value"));
            }
            UILabel label = (UILabel) luaObject;
            label.trueTypeFont = (Font) LuaManager.GetNetObject(L, 3);
            return 0;
        }

        /// <summary>
        /// useFloatSpacing is set from a Lua boolean in slot 3.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_useFloatSpacing(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, ("attempt to index useFloatSpacing on a nil value"));
            }
            UILabel label = (UILabel) luaObject;
            label.useFloatSpacing = LuaManager.GetBoolean(L, 3);
            return 0;
        }

        /// <summary>
        /// Backs SetColorEx through the ExtendedUILabel helper. As a method call it reads its value
        /// from slot 2, unlike field setters, which read slot 3.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int SetColorEx(IntPtr L)
        {
            int num = LuaDLL.lua_gettop(L);
            if (num == 2)
            {
                UILabel label = (UILabel) LuaManager.GetNetObject(L, 1);
                Color cachedColor = LuaManager.GetColor(L, 2);
                Unique.UIEngine.ExtendedUILabel.SetColorEx(label, cachedColor);
                return 0;
            }
            LuaDLL.luaL_error(L, ("invalid arguments to method: UILabel.SetColorEx") + num);
            return 0;
        }

        /// <summary>
        /// SetCurrentPercent, SetCurrentProgress and SetCurrentSelection each take only the label
        /// and return no value.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int SetCurrentPercent(IntPtr L)
        {
            int num = LuaDLL.lua_gettop(L);
            if (num == 1)
            {
                UILabel netObject = (UILabel) LuaManager.GetNetObject(L, 1);
                netObject.SetCurrentPercent();
                return 0;
            }
            LuaDLL.luaL_error(L, ("invalid arguments to method: UILabel.SetCurrentPercent") + num);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int SetCurrentProgress(IntPtr L)
        {
            int num = LuaDLL.lua_gettop(L);
            if (num == 1)
            {
                UILabel netObject = (UILabel) LuaManager.GetNetObject(L, 1);
                netObject.SetCurrentProgress();
                return 0;
            }
            LuaDLL.luaL_error(L, ("invalid arguments to method: UILabel.SetCurrentProgress") + num);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int SetCurrentSelection(IntPtr L)
        {
            int num = LuaDLL.lua_gettop(L);
            if (num == 1)
            {
                UILabel netObject = (UILabel) LuaManager.GetNetObject(L, 1);
                netObject.SetCurrentSelection();
                return 0;
            }
            LuaDLL.luaL_error(L, ("invalid arguments to method: UILabel.SetCurrentSelection") + num);
            return 0;
        }

        /// <summary>
        /// Backs SetEffectColorEx. The colour is read from slot 2 and passed with the label to the
        /// static helper.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int SetEffectColorEx(IntPtr L)
        {
            int num = LuaDLL.lua_gettop(L);
            if (num == 2)
            {
                UILabel label = (UILabel) LuaManager.GetNetObject(L, 1);
                Color cachedColor = LuaManager.GetColor(L, 2);
                Unique.UIEngine.ExtendedUILabel.SetEffectColorEx(label, cachedColor);
                return 0;
            }
            LuaDLL.luaL_error(L, ("invalid arguments to method: UILabel.SetEffectColorEx") + num);
            return 0;
        }

        /// <summary>
        /// Backs SetLabelAplpha under that exact registered name. The amount is narrowed to float
        /// before it goes to the helper.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int SetLabelAplpha(IntPtr L)
        {
            int num = LuaDLL.lua_gettop(L);
            if (num == 2)
            {
                UILabel label = (UILabel) LuaManager.GetNetObject(L, 1);
                float amount = (float) LuaManager.GetNumber(L, 2);
                Unique.UIEngine.ExtendedUILabel.SetLabelAplpha(label, amount);
                return 0;
            }
            LuaDLL.luaL_error(L, ("invalid arguments to method: UILabel.SetLabelAplpha") + num);
            return 0;
        }

        /// <summary>
        /// Backs SetSupportEncodingEx. The flag in slot 2 is passed with the label to the helper
        /// instead of setting the field directly.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int SetSupportEncodingEx(IntPtr L)
        {
            int num = LuaDLL.lua_gettop(L);
            if (num == 2)
            {
                UILabel label = (UILabel) LuaManager.GetNetObject(L, 1);
                bool support = LuaManager.GetBoolean(L, 2);
                Unique.UIEngine.ExtendedUILabel.SetSupportEncodingEx(label, support);
                return 0;
            }
            LuaDLL.luaL_error(L, ("invalid arguments to method: UILabel.SetSupportEncodingEx") + num);
            return 0;
        }

        /// <summary>
        /// Backs SetTextEx. The string in slot 2 goes through the ExtendedUILabel helper rather
        /// than the text setter.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int SetTextEx(IntPtr L)
        {
            int num = LuaDLL.lua_gettop(L);
            if (num == 2)
            {
                UILabel label = (UILabel) LuaManager.GetNetObject(L, 1);
                string text = LuaManager.GetString(L, 2);
                Unique.UIEngine.ExtendedUILabel.SetTextEx(label, text);
                return 0;
            }
            LuaDLL.luaL_error(L, ("invalid arguments to method: UILabel.SetTextEx") + num);
            return 0;
        }

        /// <summary>
        /// Backs UpdateNGUIText, which takes only the label and returns nothing.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int UpdateNGUIText(IntPtr L)
        {
            int num = LuaDLL.lua_gettop(L);
            if (num == 1)
            {
                UILabel netObject = (UILabel) LuaManager.GetNetObject(L, 1);
                netObject.UpdateNGUIText();
                return 0;
            }
            LuaDLL.luaL_error(L, ("invalid arguments to method: UILabel.UpdateNGUIText") + num);
            return 0;
        }

        /// <summary>
        /// Backs Wrap, with the overload chosen by argument count. Three values call Wrap(text, out
        /// result) and four call Wrap(text, out result, maxChars). For example, label:Wrap(s, "",
        /// 10) gives a count of 4 and passes 10 as maxChars.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int Wrap(IntPtr L)
        {
            int num = LuaDLL.lua_gettop(L);
            if (num == 3)
            {
                UILabel netObject = (UILabel) LuaManager.GetNetObject(L, 1);
                string inString = LuaManager.GetString(L, 2);
                // The caller must still supply slot 3 so the count reaches 3. Its content is
                // replaced, because Wrap assigns its out argument before the value is pushed.
                string toWriteout = LuaManager.GetString(L, 3);
                bool flag = netObject.Wrap(inString, out toWriteout);
                // The boolean is pushed first and the wrapped string second. Returning 2 makes
                // both available to Lua in that order, as in local ok, s = label:Wrap(s, "").
                LuaDLL.lua_pushboolean(L, flag);
                LuaManager.Push(L, toWriteout);
                return 2;
            }
            if (num == 4)
            {
                UILabel netObject = (UILabel) LuaManager.GetNetObject(L, 1);
                string str3 = LuaManager.GetString(L, 2);
                string str4 = LuaManager.GetString(L, 3);
                // maxChars is truncated to int, so 10.6 limits to 10. Slot 3 is overwritten by the
                // out argument as in the three-value branch.
                int maxChars = (int) LuaManager.GetNumber(L, 4);
                bool flag2 = netObject.Wrap(str3, out str4, maxChars);
                LuaDLL.lua_pushboolean(L, flag2);
                LuaManager.Push(L, str4);
                return 2;
            }
            // Reached for any count other than 3 or 4. The reported number is appended to the
            // method name.
            LuaDLL.luaL_error(L, ("invalid arguments to method: UILabel.Wrap") + num);
            return 0;
        }
    }
}
