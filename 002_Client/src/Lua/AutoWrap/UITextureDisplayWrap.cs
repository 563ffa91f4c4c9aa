/*
 * Makes Unique.UIEngine.UITextureDisplay callable from Lua scripts. Register builds a table that
 * pairs Lua-visible names with static callbacks and passes it to LuaManager.RegisterLib under the
 * type's full dotted name. Each callback receives the raw Lua state and counts its arguments with
 * lua_gettop. It picks an overload by that count, and for LoadEx and LoadIgnoreBorder also by
 * CheckTypes on the argument types. It reads the arguments from stack slots starting at 1 (slot 1
 * is the display) and forwards them either to an instance method on the display or to a static
 * helper in Client.ExtendedUITextureDisplay that takes the display first. Results go back through
 * LuaManager.Push or lua_push*, and the returned int tells Lua how many values were pushed; no
 * state is kept between calls.
 */
namespace Lua.AutoWrap
{
    using LuaInterface; using System; using System.Text.RegularExpressions; using CultureInfo = System.Globalization.CultureInfo; using System.Collections.Generic; public class UITextureDisplayWrap
    {
        /// <summary>
        /// The constructor holds nothing. Register and every callback are static, so the binding
        /// works without any instance of this class.
        /// </summary>
        public UITextureDisplayWrap()
        {
        }
        /// <summary>
        /// Register must run on a Lua state before scripts can reach these methods. Afterwards a
        /// script call made by Lua name arrives at the matching static callback below. The link is
        /// made by the strings in the table, so renaming an entry changes what scripts must call
        /// without touching the C# method.
        /// </summary>
        public static void Register(System.IntPtr L)
        {
            // Every Lua name here equals the name of its callback. After New, GetClassType and
            // __tostring, the entries are in ordinal alphabetical order. A callback written below
            // has no effect until it is listed in this array, and removing an entry makes the
            // method unreachable from Lua even though the C# code stays.
            Lua.LuaMethod[] methods = new Lua.LuaMethod[]
            {
                new
               Lua.LuaMethod("New", New),
                new Lua.LuaMethod("GetClassType",
               GetClassType), new Lua.LuaMethod("__tostring", __tostring), new
               Lua.LuaMethod("Clear", Clear), new Lua.LuaMethod("ClearEx", ClearEx
               ), new Lua.LuaMethod("Dispose", Dispose), new Lua.LuaMethod("DisposeEx",
               DisposeEx), new Lua.LuaMethod("GetGrayEx", GetGrayEx), new
               Lua.LuaMethod("GetTexture", GetTexture), new
               Lua.LuaMethod("GetTextureName", GetTextureName), new
               Lua.LuaMethod("GetTextureNameEx", GetTextureNameEx), new
               Lua.LuaMethod("Load", Load), new Lua.LuaMethod("LoadEquipPieces",
               LoadEquipPieces), new Lua.LuaMethod("LoadEquipPiecesMask",
               LoadEquipPiecesMask), new Lua.LuaMethod("LoadEx", LoadEx), new
               Lua.LuaMethod("LoadIgnoreBorder", LoadIgnoreBorder), new
               Lua.LuaMethod("LoadItemLocation", LoadItemLocation), new
               Lua.LuaMethod("LoadMapItem", LoadMapItem), new
               Lua.LuaMethod("LoadMapMask", LoadMapMask), new
               Lua.LuaMethod("LoadMask", LoadMask), new
               Lua.LuaMethod("LoadPetPieces", LoadPetPieces), new
               Lua.LuaMethod("LoadSkill", LoadSkill), new
               Lua.LuaMethod("LoadSkillDark", LoadSkillDark), new
               Lua.LuaMethod("MaterialNew", MaterialNew), new
               Lua.LuaMethod("SetEnabledEx", SetEnabledEx), new
               Lua.LuaMethod("SetFloat", SetFloat), new
               Lua.LuaMethod("SetGrayEx", SetGrayEx),
            }
            // This semicolon closes the method array's initializer.
            ;
            // No fields or properties are exposed to Lua. The array is empty but is still passed,
            // because RegisterLib takes a field table alongside the method table.
            Lua.LuaField[] fields = new Lua.LuaField[]
            {
            }
            // This semicolon closes the empty field array.
            ;
            // Binds the method table to the dotted library name and to the CLR type of the wrapped
            // class, with typeof(object) given as the last argument. A script refers to the
            // library by exactly this string, so it must stay in step with whatever Lua code uses
            // it.
            Lua.LuaManager.RegisterLib(L, "Unique.UIEngine.UITextureDisplay",
            typeof(Unique.UIEngine.UITextureDisplay), methods, fields, typeof(object));
        }
        /// <summary>
        /// Lua-side constructor. The only accepted form is New(texture) with one argument: slot 1
        /// is cast to UITexture, wrapped in a new display, and that display is pushed back as the
        /// single result. The count check does not look at types, so a non-UITexture object in slot
        /// 1 reaches the cast itself. Any other argument count raises a Lua error.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int New(System.IntPtr L)
        {
            // When Lua calls a C function, that function's stack holds only the caller's
            // arguments, so lua_gettop equals the argument count; slot 1 is the first argument.
            // Every callback below starts the same way.
            int count = LuaInterface.LuaDLL.lua_gettop(L);
            if (count == 1)
            {
                global::UITexture texture = (global::
                UITexture)Lua.LuaManager.GetNetObject(L, 1);
                Unique.UIEngine.UITextureDisplay display = new Unique.UIEngine.
                UITextureDisplay(texture);
                // Pushing one value and returning 1 gives the Lua caller exactly one result.
                // Returning a number larger than what was pushed would expose unrelated stack
                // slots as results.
                Lua.LuaManager.Push(L, display);
                return 1;
            }
            // luaL_error raises a Lua error and does not return normally, so the return after it
            // only keeps the C# compiler satisfied. The argument count is appended straight after
            // the method name in the message text, with no separator, for example
            // "...UITextureDisplay.New" followed by "3" when three arguments were passed.
            LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: Unique.UIEngine.UITextureDisplay.New"
            + count);
            return 0;
        }
        /// <summary>
        /// Reads no arguments and performs no count check. It always pushes one value, the Type
        /// object of the wrapped class, which a script can then pass wherever a Type is expected.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int GetClassType(System.IntPtr L)
        {
            Lua.LuaManager.Push(L, typeof(Unique.UIEngine.UITextureDisplay));
            return 1;
        }
        /// <summary>
        /// Uses Lua's tostring metamethod name. Called with the object alone, it pushes the
        /// display's own ToString text as a Lua string and returns one value. Any other argument
        /// count raises an error.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int __tostring(System.IntPtr L)
        {
            int count = LuaInterface.LuaDLL.lua_gettop(L);
            if (count == 1)
            {
                // The object in slot 1 is cast without a type check, so a value of another type
                // reaches this cast directly.
                Unique.UIEngine.UITextureDisplay display = (Unique.UIEngine.
                UITextureDisplay)Lua.LuaManager.GetNetObject(L, 1);
                string text = display.ToString();
                LuaInterface.LuaDLL.lua_pushstring(L, text);
                return 1;
            }
            LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: Unique.UIEngine.UITextureDisplay.__tostring"
            + count);
            return 0;
        }
        /// <summary>
        /// Runs the display's own Clear instance method and pushes nothing, so a Lua caller that
        /// assigns the result gets nil.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int Clear(System.IntPtr L)
        {
            int count = LuaInterface.LuaDLL.lua_gettop(L);
            if (count == 1)
            {
                Unique.UIEngine.UITextureDisplay display = (Unique.UIEngine.
                UITextureDisplay)Lua.LuaManager.GetNetObject(L, 1);
                display.Clear();
                return 0;
            }
            LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: Unique.UIEngine.UITextureDisplay.Clear"
            + count);
            return 0;
        }
        /// <summary>
        /// Takes the same single argument as Clear, but the work is done by the static helper
        /// Client.ExtendedUITextureDisplay.ClearEx, with the display as its first parameter. Which
        /// of the two a script calls decides which code runs.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int ClearEx(System.IntPtr L)
        {
            int count = LuaInterface.LuaDLL.lua_gettop(L);
            if (count == 1)
            {
                Unique.UIEngine.UITextureDisplay display = (Unique.UIEngine.
                UITextureDisplay)Lua.LuaManager.GetNetObject(L, 1);
                Client.ExtendedUITextureDisplay.ClearEx(display);
                return 0;
            }
            LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: Client.ExtendedUITextureDisplay.ClearEx"
            + count);
            return 0;
        }
        /// <summary>
        /// Forwards to the display's Dispose and returns no values to Lua.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int Dispose(System.IntPtr L)
        {
            int count = LuaInterface.LuaDLL.lua_gettop(L);
            if (count == 1)
            {
                Unique.UIEngine.UITextureDisplay display = (Unique.UIEngine.
                UITextureDisplay)Lua.LuaManager.GetNetObject(L, 1);
                display.Dispose();
                return 0;
            }
            LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: Unique.UIEngine.UITextureDisplay.Dispose"
            + count);
            return 0;
        }
        /// <summary>
        /// Unlike every other callback here, slot 1 is cast to System.IDisposable instead of the
        /// display type. Any pushed object that implements IDisposable is accepted and handed to
        /// Unique.ExtendedIDisposable.DisposeEx.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int DisposeEx(System.IntPtr L)
        {
            int count = LuaInterface.LuaDLL.lua_gettop(L);
            if (count == 1)
            {
                System.IDisposable disposable = (System.IDisposable
                )Lua.LuaManager.GetNetObject(L, 1);
                Unique.ExtendedIDisposable.DisposeEx(disposable);
                return 0;
            }
            LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: Unique.ExtendedIDisposable.DisposeEx"
            + count);
            return 0;
        }
        /// <summary>
        /// Asks the static helper for the display's gray state and returns it as one Lua boolean.
        /// SetGrayEx writes the same state through the same helper class.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int GetGrayEx(System.IntPtr L)
        {
            int count = LuaInterface.LuaDLL.lua_gettop(L);
            if (count == 1)
            {
                Unique.UIEngine.UITextureDisplay display = (Unique.UIEngine.
                UITextureDisplay)Lua.LuaManager.GetNetObject(L, 1);
                bool gray = Client.ExtendedUITextureDisplay.GetGrayEx(display);
                LuaInterface.LuaDLL.lua_pushboolean(L, gray);
                return 1;
            }
            LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: Client.ExtendedUITextureDisplay.GetGrayEx"
            + count);
            return 0;
        }
        /// <summary>
        /// Pushes the UITexture the display reports as its single result. This is the counterpart
        /// of New, which takes a UITexture in.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int GetTexture(System.IntPtr L)
        {
            int count = LuaInterface.LuaDLL.lua_gettop(L);
            if (count == 1)
            {
                Unique.UIEngine.UITextureDisplay display = (Unique.UIEngine.
                UITextureDisplay)Lua.LuaManager.GetNetObject(L, 1);
                global::UITexture texture = display.GetTexture();
                Lua.LuaManager.Push(L, texture);
                return 1;
            }
            LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: Unique.UIEngine.UITextureDisplay.GetTexture"
            + count);
            return 0;
        }
        /// <summary>
        /// Returns the display's texture name as one Lua string, taken from the instance method
        /// GetTextureName.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int GetTextureName(System.IntPtr L)
        {
            int count = LuaInterface.LuaDLL.lua_gettop(L);
            if (count == 1)
            {
                Unique.UIEngine.UITextureDisplay display = (Unique.UIEngine.
                UITextureDisplay)Lua.LuaManager.GetNetObject(L, 1);
                string name = display.GetTextureName();
                LuaInterface.LuaDLL.lua_pushstring(L, name);
                return 1;
            }
            LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: Unique.UIEngine.UITextureDisplay.GetTextureName"
            + count);
            return 0;
        }
        /// <summary>
        /// Same shape as GetTextureName, but the name comes from the static helper
        /// Client.ExtendedUITextureDisplay.GetTextureNameEx. The two may return different text for
        /// the same display.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int GetTextureNameEx(System.IntPtr L)
        {
            int count = LuaInterface.LuaDLL.lua_gettop(L);
            if (count == 1)
            {
                Unique.UIEngine.UITextureDisplay display = (Unique.UIEngine.
                UITextureDisplay)Lua.LuaManager.GetNetObject(L, 1);
                string name = Client.ExtendedUITextureDisplay.GetTextureNameEx(display);
                LuaInterface.LuaDLL.lua_pushstring(L, name);
                return 1;
            }
            LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: Client.ExtendedUITextureDisplay.GetTextureNameEx"
            + count);
            return 0;
        }
        /// <summary>
        /// Accepts exactly (display, name). It is the only loading callback here that hands a value
        /// back: the Unique.Web.IWebNode returned by display.Load is pushed as one result, while
        /// LoadEx and the other Load* callbacks return nothing.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int Load(System.IntPtr L)
        {
            int count = LuaInterface.LuaDLL.lua_gettop(L);
            if (count == 2)
            {
                Unique.UIEngine.UITextureDisplay display = (Unique.UIEngine.
                UITextureDisplay)Lua.LuaManager.GetNetObject(L, 1);
                string name = Lua.LuaManager.GetString(L, 2);
                // The node is pushed as is, so Lua receives whatever reference display.Load
                // produced, including null.
                Unique.Web.IWebNode node = display.Load(name);
                Lua.LuaManager.Push(L, node);
                return 1;
            }
            LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: Unique.UIEngine.UITextureDisplay.Load"
            + count);
            return 0;
        }
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int LoadEquipPieces(System.IntPtr L)
        {
            int count = LuaInterface.LuaDLL.lua_gettop(L);
            if (count == 2)
            {
                Unique.UIEngine.UITextureDisplay display = (Unique.UIEngine.
                UITextureDisplay)Lua.LuaManager.GetNetObject(L, 1);
                // Slot 2 is cast to Metadata.ItemBaseTemplate without a type check.
                Metadata.ItemBaseTemplate item = (Metadata.ItemBaseTemplate
                )Lua.LuaManager.GetNetObject(L, 2);
                Client.ExtendedUITextureDisplay.LoadEquipPieces(display, item, false);
                return 0;
            }
            else
            {
                // The three-argument form differs from the two-argument one only in reading slot 3
                // as the flag.
                if (count == 3)
                {
                    Unique.UIEngine.UITextureDisplay display = (Unique.UIEngine.
                    UITextureDisplay)Lua.LuaManager.GetNetObject(L, 1);
                    Metadata.ItemBaseTemplate item = (Metadata.ItemBaseTemplate
                    )Lua.LuaManager.GetNetObject(L, 2);
                    bool flag = Lua.LuaManager.GetBoolean(L, 3);
                    Client.ExtendedUITextureDisplay.LoadEquipPieces(display, item, flag);
                    return 0;
                }
            }
            LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: Client.ExtendedUITextureDisplay.LoadEquipPieces"
            + count);
            return 0;
        }
        /// <summary>
        /// Forwards five strings from slots 2 to 6, in order, to the instance method. A seventh
        /// argument becomes the final boolean; without it, false is used. For example, six
        /// arguments take the first branch, seven take the second, and five or eight raise an
        /// error.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int LoadEquipPiecesMask(System.IntPtr L)
        {
            int count = LuaInterface.LuaDLL.lua_gettop(L);
            if (count == 6)
            {
                Unique.UIEngine.UITextureDisplay display = (Unique.UIEngine.
                UITextureDisplay)Lua.LuaManager.GetNetObject(L, 1);
                string arg1 = Lua.LuaManager.GetString(L, 2);
                string arg2 = Lua.LuaManager.GetString(L, 3);
                string arg3 = Lua.LuaManager.GetString(L, 4);
                string arg4 = Lua.LuaManager.GetString(L, 5);
                string arg5 = Lua.LuaManager.GetString(L, 6);
                display.LoadEquipPiecesMask(arg1, arg2, arg3, arg4, arg5, false);
                return 0;
            }
            else
            {
                // Same five strings as above, plus the boolean read from slot 7.
                if (count == 7)
                {
                    Unique.UIEngine.UITextureDisplay display = (Unique.UIEngine.
                    UITextureDisplay)Lua.LuaManager.GetNetObject(L, 1);
                    string arg1 = Lua.LuaManager.GetString(L, 2);
                    string arg2 = Lua.LuaManager.GetString(L, 3);
                    string arg3 = Lua.LuaManager.GetString(L, 4);
                    string arg4 = Lua.LuaManager.GetString(L, 5);
                    string arg5 = Lua.LuaManager.GetString(L, 6);
                    bool flag = Lua.LuaManager.GetBoolean(L, 7);
                    display.LoadEquipPiecesMask(arg1, arg2, arg3, arg4, arg5, flag);
                    return 0;
                }
            }
            LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: Unique.UIEngine.UITextureDisplay.LoadEquipPiecesMask"
            + count);
            return 0;
        }
        /// <summary>
        /// The most overloaded callback. The argument count selects a group, and within it
        /// CheckTypes tests the overloads top to bottom; the last branch of each count is taken
        /// with no type check at all. With two arguments it tries an item, then a string, then
        /// treats anything else as a numeric id. With three it tries (string, int), (string,
        /// string) and (int, bool), then falls back to item plus bool. With four it tries (string,
        /// string, bool), then falls back to (string, number, bool). Reordering the branches
        /// changes which helper overload a call reaches.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int LoadEx(System.IntPtr L)
        {
            int count = LuaInterface.LuaDLL.lua_gettop(L);
            // CheckTypes is given slot 1 as the starting slot and one type per slot after it. This
            // branch therefore matches only a display followed by an item template.
            if (count == 2 && Lua.LuaManager.CheckTypes(L, 1, typeof(Unique.UIEngine.
            UITextureDisplay), typeof(Metadata.ItemBaseTemplate)))
            {
                Unique.UIEngine.UITextureDisplay display = (Unique.UIEngine.
                UITextureDisplay)Lua.LuaManager.GetNetObject(L, 1);
                Metadata.ItemBaseTemplate item = (Metadata.ItemBaseTemplate
                )Lua.LuaManager.GetNetObject(L, 2);
                // The two-argument item form passes false for the flag.
                Client.ExtendedUITextureDisplay.LoadEx(display, item, false);
                return 0;
            }
            else
            {
                // Only reached when slot 2 did not pass the item check above.
                if (count == 2 && Lua.LuaManager.CheckTypes(L, 1, typeof(Unique.UIEngine.
                UITextureDisplay), typeof(string)))
                {
                    Unique.UIEngine.UITextureDisplay display = (Unique.UIEngine.
                    UITextureDisplay)Lua.LuaManager.GetNetObject(L, 1);
                    string name = Lua.LuaManager.GetString(L, 2);
                    // A bare name is forwarded as the (display, name, value, flag) helper
                    // overload, with value 0 and flag false filled in.
                    Client.ExtendedUITextureDisplay.LoadEx(display, name, 0, false);
                    return 0;
                }
                else
                {
                    // Fallback for two arguments. Whatever failed the item and string checks is
                    // read as a number and cast to int, dropping any fraction (3.7 becomes 3),
                    // then loaded by id with flag false.
                    if (count == 2)
                    {
                        Unique.UIEngine.UITextureDisplay display = (Unique.UIEngine.
                        UITextureDisplay)Lua.LuaManager.GetNetObject(L, 1);
                        int id = (int)Lua.LuaManager.GetNumber(L, 2);
                        Client.ExtendedUITextureDisplay.LoadEx(display, id, false);
                        return 0;
                    }
                    else
                    {
                        // The three-argument checks run in this order. The (int, bool) test must
                        // stay ahead of the unchecked item fallback at count 3; otherwise id calls
                        // would be cast to ItemBaseTemplate.
                        if (count == 3 && Lua.LuaManager.CheckTypes(L, 1, typeof(Unique.UIEngine.
                        UITextureDisplay), typeof(string), typeof(int)))
                        {
                            Unique.UIEngine.UITextureDisplay display = (Unique.UIEngine.
                            UITextureDisplay)Lua.LuaManager.GetNetObject(L, 1);
                            string name = Lua.LuaManager.GetString(L, 2);
                            // The Lua number is cast to int, so a fractional value is truncated
                            // toward zero.
                            int value = (int)Lua.LuaManager.GetNumber(L, 3);
                            Client.ExtendedUITextureDisplay.LoadEx(display, name, value, false);
                            return 0;
                        }
                        else
                        {
                            // Reached only when slot 3 failed the int check. Both slots 2 and 3
                            // are then read as strings and passed to the string-pair overload.
                            if (count == 3 && Lua.LuaManager.CheckTypes(L, 1, typeof(Unique.UIEngine.
                            UITextureDisplay), typeof(string), typeof(string)))
                            {
                                Unique.UIEngine.UITextureDisplay display = (Unique.UIEngine.
                                UITextureDisplay)Lua.LuaManager.GetNetObject(L, 1);
                                string name = Lua.LuaManager.GetString(L, 2);
                                string other = Lua.LuaManager.GetString(L, 3);
                                Client.ExtendedUITextureDisplay.LoadEx(display, name, other, false);
                                return 0;
                            }
                            else
                            {
                                // Numeric id with an explicit flag. Slot 2 is cast to int before
                                // the call.
                                if (count == 3 && Lua.LuaManager.CheckTypes(L
                                , 1, typeof(Unique.UIEngine.UITextureDisplay), typeof(int), typeof(bool)
                                )
                                )
                                {
                                    Unique.UIEngine.UITextureDisplay display = (
                                    Unique.UIEngine.UITextureDisplay)Lua.LuaManager.GetNetObject(L, 1);
                                    int id = (int)Lua.LuaManager.GetNumber(L, 2);
                                    bool flag = Lua.LuaManager.GetBoolean(L, 3);
                                    Client.ExtendedUITextureDisplay.LoadEx(display, id, flag);
                                    return 0;
                                }
                                else
                                {
                                    // Unchecked fallback for three arguments: slot 2 is cast to
                                    // ItemBaseTemplate and slot 3 is read as the flag.
                                    if (count == 3)
                                    {
                                        Unique.UIEngine.UITextureDisplay display = (
                                        Unique.UIEngine.UITextureDisplay)Lua.LuaManager.GetNetObject(L, 1);
                                        Metadata.ItemBaseTemplate item = (Metadata.ItemBaseTemplate
                                        )Lua.LuaManager.GetNetObject(L, 2);
                                        bool flag = Lua.LuaManager.GetBoolean(L, 3);
                                        Client.ExtendedUITextureDisplay.LoadEx(display, item, flag);
                                        return 0;
                                    }
                                    else
                                    {
                                        // With four arguments, two strings and a flag are tried
                                        // first. Anything else falls to the name, number, flag
                                        // branch below.
                                        if (count == 4 && Lua.LuaManager.CheckTypes(L, 1, typeof(
                                        Unique.UIEngine.UITextureDisplay), typeof(string), typeof(string), typeof(
                                        bool)))
                                        {
                                            Unique.UIEngine.UITextureDisplay display = (
                                            Unique.UIEngine.UITextureDisplay)Lua.LuaManager.GetNetObject(L, 1);
                                            string name = Lua.LuaManager.GetString(L, 2);
                                            string other = Lua.LuaManager.GetString(L, 3);
                                            bool flag = Lua.LuaManager.GetBoolean(L, 4);
                                            Client.ExtendedUITextureDisplay.LoadEx(display, name, other, flag);
                                            return 0;
                                        }
                                        else
                                        {
                                            // Unchecked four-argument fallback. Slot 3 is read as
                                            // a number and truncated to int, matching the
                                            // three-argument (string, int) form with an added
                                            // flag.
                                            if (count == 4)
                                            {
                                                Unique.UIEngine.UITextureDisplay display = (
                                                Unique.UIEngine.UITextureDisplay)Lua.LuaManager.GetNetObject(L, 1);
                                                string name = Lua.LuaManager.GetString(L, 2);
                                                int value = (int)Lua.LuaManager.GetNumber(L, 3);
                                                bool flag = Lua.LuaManager.GetBoolean(L, 4);
                                                Client.ExtendedUITextureDisplay.LoadEx(display, name, value, flag);
                                                return 0;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Reached for counts other than 2, 3 or 4. Every branch for those counts returns, so a
            // count in that range never ends up here.
            LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: Client.ExtendedUITextureDisplay.LoadEx"
            + count);
            return 0;
        }
        /// <summary>
        /// Slot 2 may hold a name or an item template, followed by up to two booleans; when
        /// omitted, the first defaults to true and the second to false. For example,
        /// LoadIgnoreBorder(d, "x") calls the helper with (d, "x", true, false), and
        /// LoadIgnoreBorder(d, item, false) calls it with (d, item, false, false). Each count tests
        /// the string form with CheckTypes and falls back to the item form without a check.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int LoadIgnoreBorder(System.IntPtr L)
        {
            int count = LuaInterface.LuaDLL.lua_gettop(L);
            if (count == 2 && Lua.LuaManager.CheckTypes(L, 1, typeof(Unique.UIEngine.
            UITextureDisplay), typeof(string)))
            {
                Unique.UIEngine.UITextureDisplay display = (Unique.UIEngine.
                UITextureDisplay)Lua.LuaManager.GetNetObject(L, 1);
                string name = Lua.LuaManager.GetString(L, 2);
                // The first default here is true, unlike the other Load callbacks, whose single
                // optional flag defaults to false.
                Client.ExtendedUITextureDisplay.LoadIgnoreBorder(display, name, true, false
                );
                return 0;
            }
            else
            {
                // Anything in slot 2 that failed the string check is cast to an item template.
                if (count == 2)
                {
                    Unique.UIEngine.UITextureDisplay display = (Unique.UIEngine.
                    UITextureDisplay)Lua.LuaManager.GetNetObject(L, 1);
                    Metadata.ItemBaseTemplate item = (Metadata.ItemBaseTemplate
                    )Lua.LuaManager.GetNetObject(L, 2);
                    Client.ExtendedUITextureDisplay.LoadIgnoreBorder(display, item, true, false
                    );
                    return 0;
                }
                else
                {
                    // The three-argument string form passes the script's flag and keeps the second
                    // boolean false.
                    if (count == 3 && Lua.LuaManager.CheckTypes(L, 1, typeof(Unique.UIEngine.
                    UITextureDisplay), typeof(string), typeof(bool)))
                    {
                        Unique.UIEngine.UITextureDisplay display = (Unique.UIEngine.
                        UITextureDisplay)Lua.LuaManager.GetNetObject(L, 1);
                        string name = Lua.LuaManager.GetString(L, 2);
                        bool flag = Lua.LuaManager.GetBoolean(L, 3);
                        Client.ExtendedUITextureDisplay.LoadIgnoreBorder(display, name, flag, false
                        );
                        return 0;
                    }
                    else
                    {
                        // Three-argument item fallback: the given flag is passed, with false for
                        // the second boolean.
                        if (count == 3)
                        {
                            Unique.UIEngine.UITextureDisplay display = (Unique.UIEngine.
                            UITextureDisplay)Lua.LuaManager.GetNetObject(L, 1);
                            Metadata.ItemBaseTemplate item = (Metadata.ItemBaseTemplate
                            )Lua.LuaManager.GetNetObject(L, 2);
                            bool flag = Lua.LuaManager.GetBoolean(L, 3);
                            Client.ExtendedUITextureDisplay.LoadIgnoreBorder(display, item, flag, false
                            );
                            return 0;
                        }
                        else
                        {
                            // Four arguments supply both booleans explicitly, so no defaults
                            // apply.
                            if (count == 4 && Lua.LuaManager.CheckTypes(L, 1, typeof(
                            Unique.UIEngine.UITextureDisplay), typeof(string), typeof(bool), typeof(
                            bool)))
                            {
                                Unique.UIEngine.UITextureDisplay display = (Unique.UIEngine.
                                UITextureDisplay)Lua.LuaManager.GetNetObject(L, 1);
                                string name = Lua.LuaManager.GetString(L, 2);
                                bool flag = Lua.LuaManager.GetBoolean(L, 3);
                                bool other = Lua.LuaManager.GetBoolean(L, 4);
                                Client.ExtendedUITextureDisplay.LoadIgnoreBorder(display, name, flag, other
                                );
                                return 0;
                            }
                            else
                            {
                                // Four-argument item fallback, used whenever the string check
                                // above fails.
                                if (count == 4)
                                {
                                    Unique.UIEngine.UITextureDisplay display = (
                                    Unique.UIEngine.UITextureDisplay)Lua.LuaManager.GetNetObject(L, 1);
                                    Metadata.ItemBaseTemplate item = (Metadata.ItemBaseTemplate
                                    )Lua.LuaManager.GetNetObject(L, 2);
                                    bool flag = Lua.LuaManager.GetBoolean(L, 3);
                                    bool other = Lua.LuaManager.GetBoolean(L, 4);
                                    Client.ExtendedUITextureDisplay.LoadIgnoreBorder(display, item, flag, other
                                    );
                                    return 0;
                                }
                            }
                        }
                    }
                }
            }
            LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: Client.ExtendedUITextureDisplay.LoadIgnoreBorder"
            + count);
            return 0;
        }
        /// <summary>
        /// Accepts exactly three arguments: the display, a Client.Character.Player cast from slot
        /// 2, and a location number truncated to int.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int LoadItemLocation(System.IntPtr L)
        {
            int count = LuaInterface.LuaDLL.lua_gettop(L);
            if (count == 3)
            {
                Unique.UIEngine.UITextureDisplay display = (Unique.UIEngine.
                UITextureDisplay)Lua.LuaManager.GetNetObject(L, 1);
                Client.Character.Player player = (Client.Character.Player)Lua.LuaManager.GetNetObject(L, 2);
                int location = (int)Lua.LuaManager.GetNumber(L, 3);
                Client.ExtendedUITextureDisplay.LoadItemLocation(display, player, location);
                return 0;
            }
            LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: Client.ExtendedUITextureDisplay.LoadItemLocation"
            + count);
            return 0;
        }
        /// <summary>
        /// Accepts only (display, name, number). The number is truncated to int before the static
        /// helper runs, and nothing is returned.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int LoadMapItem(System.IntPtr L)
        {
            int count = LuaInterface.LuaDLL.lua_gettop(L);
            if (count == 3)
            {
                Unique.UIEngine.UITextureDisplay display = (Unique.UIEngine.
                UITextureDisplay)Lua.LuaManager.GetNetObject(L, 1);
                string name = Lua.LuaManager.GetString(L, 2);
                int value = (int)Lua.LuaManager.GetNumber(L, 3);
                Client.ExtendedUITextureDisplay.LoadMapItem(display, name, value);
                return 0;
            }
            LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: Client.ExtendedUITextureDisplay.LoadMapItem"
            + count);
            return 0;
        }
        /// <summary>
        /// Requires all eight arguments, the display plus seven strings passed in slot order.
        /// Unlike LoadMask, it has no optional flag and no default for any argument.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int LoadMapMask(System.IntPtr L)
        {
            int count = LuaInterface.LuaDLL.lua_gettop(L);
            if (count == 8)
            {
                Unique.UIEngine.UITextureDisplay display = (Unique.UIEngine.
                UITextureDisplay)Lua.LuaManager.GetNetObject(L, 1);
                string arg1 = Lua.LuaManager.GetString(L, 2);
                string arg2 = Lua.LuaManager.GetString(L, 3);
                string arg3 = Lua.LuaManager.GetString(L, 4);
                string arg4 = Lua.LuaManager.GetString(L, 5);
                string arg5 = Lua.LuaManager.GetString(L, 6);
                string arg6 = Lua.LuaManager.GetString(L, 7);
                string arg7 = Lua.LuaManager.GetString(L, 8);
                display.LoadMapMask(arg1, arg2, arg3, arg4, arg5, arg6, arg7);
                return 0;
            }
            LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: Unique.UIEngine.UITextureDisplay.LoadMapMask"
            + count);
            return 0;
        }
        /// <summary>
        /// Three strings are passed in slot order, with an optional fourth boolean. Four arguments
        /// send false; five send the script's value.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int LoadMask(System.IntPtr L)
        {
            int count = LuaInterface.LuaDLL.lua_gettop(L);
            if (count == 4)
            {
                Unique.UIEngine.UITextureDisplay display = (Unique.UIEngine.
                UITextureDisplay)Lua.LuaManager.GetNetObject(L, 1);
                string arg1 = Lua.LuaManager.GetString(L, 2);
                string arg2 = Lua.LuaManager.GetString(L, 3);
                string arg3 = Lua.LuaManager.GetString(L, 4);
                display.LoadMask(arg1, arg2, arg3, false);
                return 0;
            }
            else
            {
                if (count == 5)
                {
                    Unique.UIEngine.UITextureDisplay display = (Unique.UIEngine.
                    UITextureDisplay)Lua.LuaManager.GetNetObject(L, 1);
                    string arg1 = Lua.LuaManager.GetString(L, 2);
                    string arg2 = Lua.LuaManager.GetString(L, 3);
                    string arg3 = Lua.LuaManager.GetString(L, 4);
                    bool flag = Lua.LuaManager.GetBoolean(L, 5);
                    display.LoadMask(arg1, arg2, arg3, flag);
                    return 0;
                }
            }
            LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: Unique.UIEngine.UITextureDisplay.LoadMask"
            + count);
            return 0;
        }
        /// <summary>
        /// Takes a name and a number truncated to int, with an optional trailing flag that defaults
        /// to false. Both forms call Client.ExtendedUITextureDisplay.LoadPetPieces.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int LoadPetPieces(System.IntPtr L)
        {
            int count = LuaInterface.LuaDLL.lua_gettop(L);
            if (count == 3)
            {
                Unique.UIEngine.UITextureDisplay display = (Unique.UIEngine.
                UITextureDisplay)Lua.LuaManager.GetNetObject(L, 1);
                string name = Lua.LuaManager.GetString(L, 2);
                int value = (int)Lua.LuaManager.GetNumber(L, 3);
                Client.ExtendedUITextureDisplay.LoadPetPieces(display, name, value, false);
                return 0;
            }
            else
            {
                if (count == 4)
                {
                    Unique.UIEngine.UITextureDisplay display = (Unique.UIEngine.
                    UITextureDisplay)Lua.LuaManager.GetNetObject(L, 1);
                    string name = Lua.LuaManager.GetString(L, 2);
                    int value = (int)Lua.LuaManager.GetNumber(L, 3);
                    bool flag = Lua.LuaManager.GetBoolean(L, 4);
                    Client.ExtendedUITextureDisplay.LoadPetPieces(display, name, value, flag);
                    return 0;
                }
            }
            LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: Unique.UIEngine.UITextureDisplay.LoadPetPieces"
            + count);
            return 0;
        }
        /// <summary>
        /// (display, name) calls the static helper with false, and (display, name, flag) passes the
        /// script's boolean. Any other count raises an error.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int LoadSkill(System.IntPtr L)
        {
            int count = LuaInterface.LuaDLL.lua_gettop(L);
            if (count == 2)
            {
                Unique.UIEngine.UITextureDisplay display = (Unique.UIEngine.
                UITextureDisplay)Lua.LuaManager.GetNetObject(L, 1);
                string name = Lua.LuaManager.GetString(L, 2);
                Client.ExtendedUITextureDisplay.LoadSkill(display, name, false);
                return 0;
            }
            else
            {
                if (count == 3)
                {
                    Unique.UIEngine.UITextureDisplay display = (Unique.UIEngine.
                    UITextureDisplay)Lua.LuaManager.GetNetObject(L, 1);
                    string name = Lua.LuaManager.GetString(L, 2);
                    bool flag = Lua.LuaManager.GetBoolean(L, 3);
                    Client.ExtendedUITextureDisplay.LoadSkill(display, name, flag);
                    return 0;
                }
            }
            LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: Client.ExtendedUITextureDisplay.LoadSkill"
            + count);
            return 0;
        }
        /// <summary>
        /// Same argument handling as LoadSkill, but it forwards to the helper's LoadSkillDark, so
        /// only the method called differs.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int LoadSkillDark(System.IntPtr L)
        {
            int count = LuaInterface.LuaDLL.lua_gettop(L);
            if (count == 2)
            {
                Unique.UIEngine.UITextureDisplay display = (Unique.UIEngine.
                UITextureDisplay)Lua.LuaManager.GetNetObject(L, 1);
                string name = Lua.LuaManager.GetString(L, 2);
                Client.ExtendedUITextureDisplay.LoadSkillDark(display, name, false);
                return 0;
            }
            else
            {
                if (count == 3)
                {
                    Unique.UIEngine.UITextureDisplay display = (Unique.UIEngine.
                    UITextureDisplay)Lua.LuaManager.GetNetObject(L, 1);
                    string name = Lua.LuaManager.GetString(L, 2);
                    bool flag = Lua.LuaManager.GetBoolean(L, 3);
                    Client.ExtendedUITextureDisplay.LoadSkillDark(display, name, flag
                    );
                    return 0;
                }
            }
            LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: Client.ExtendedUITextureDisplay.LoadSkillDark"
            + count);
            return 0;
        }
        /// <summary>
        /// Passes a single string, named as a shader name here, to the display's instance method
        /// MaterialNew and returns nothing to Lua.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int MaterialNew(System.IntPtr L)
        {
            int count = LuaInterface.LuaDLL.lua_gettop(L);
            if (count == 2)
            {
                Unique.UIEngine.UITextureDisplay display = (Unique.UIEngine.
                UITextureDisplay)Lua.LuaManager.GetNetObject(L, 1);
                string shaderName = Lua.LuaManager.GetString(L, 2);
                display.MaterialNew(shaderName);
                return 0;
            }
            LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: Unique.UIEngine.UITextureDisplay.MaterialNew"
            + count);
            return 0;
        }
        /// <summary>
        /// Reads slot 2 as a boolean and hands it to the static helper together with the display.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int SetEnabledEx(System.IntPtr L)
        {
            int count = LuaInterface.LuaDLL.lua_gettop(L);
            if (count == 2)
            {
                Unique.UIEngine.UITextureDisplay display = (Unique.UIEngine.
                UITextureDisplay)Lua.LuaManager.GetNetObject(L, 1);
                bool enabled = Lua.LuaManager.GetBoolean(L, 2);
                Client.ExtendedUITextureDisplay.SetEnabledEx(display, enabled);
                return 0;
            }
            LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: Client.ExtendedUITextureDisplay.SetEnabledEx"
            + count);
            return 0;
        }
        /// <summary>
        /// Takes a property name and a Lua number. The number is narrowed to float before the call,
        /// so it keeps about seven significant digits; for example, 0.1 arrives as the nearest
        /// float, about 0.100000001.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int SetFloat(System.IntPtr L)
        {
            int count = LuaInterface.LuaDLL.lua_gettop(L);
            if (count == 3)
            {
                Unique.UIEngine.UITextureDisplay display = (Unique.UIEngine.
                UITextureDisplay)Lua.LuaManager.GetNetObject(L, 1);
                string name = Lua.LuaManager.GetString(L, 2);
                float value = (float)Lua.LuaManager.GetNumber(L, 3);
                display.SetFloat(name, value);
                return 0;
            }
            LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: Unique.UIEngine.UITextureDisplay.SetFloat"
            + count);
            return 0;
        }
        /// <summary>
        /// Counterpart of GetGrayEx: the boolean in slot 2 is written through the same helper class
        /// that GetGrayEx reads from. Only exactly two arguments are accepted.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int SetGrayEx(System.IntPtr L)
        {
            int count = LuaInterface.LuaDLL.lua_gettop(L);
            if (count == 2)
            {
                Unique.UIEngine.UITextureDisplay display = (Unique.UIEngine.
                UITextureDisplay)Lua.LuaManager.GetNetObject(L, 1);
                bool gray = Lua.LuaManager.GetBoolean(L, 2);
                Client.ExtendedUITextureDisplay.SetGrayEx(display, gray);
                return 0;
            }
            LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: Client.ExtendedUITextureDisplay.SetGrayEx"
            + count);
            return 0;
        }
    }
}
