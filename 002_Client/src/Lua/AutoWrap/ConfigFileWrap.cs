/*
 * Exposes Unique.ConfigFile to Lua scripts through static callbacks that LuaManager binds under
 * the name Unique.ConfigFile. Register is the entry point. It builds one table of three methods
 * and one table of 28 fields, where each field pairs a getter with a setter or with null, and it
 * hands both tables to LuaManager.RegisterLib. Every accessor follows the same path. It fetches
 * the ConfigFile from stack slot 1 and raises a Lua error if that is nil. A getter then pushes the
 * field's value and reports one result, while a setter reads the new value from slot 3, converts
 * it to the field's C# type and reports none. The wrapper keeps no state of its own, so all data
 * lives on the ConfigFile instances.
 */
namespace Lua.AutoWrap {
    using System;
    using Lua;
    using LuaInterface;

    /// <summary>
    /// Holds no instance data, and Lua reaches it only through the static callbacks handed over in
    /// Register; the MonoPInvokeCallback attribute on each callback marks it as a static method
    /// that native Lua code may call, which ahead-of-time compiled Mono and IL2CPP builds need.
    /// </summary>
    public class ConfigFileWrap {

        /// <summary>
        /// Does nothing, because every member that Lua calls is static and no instance is needed
        /// for binding.
        /// </summary>
        public ConfigFileWrap() {
        }

        /// <summary>
        /// Takes the Lua state pointer L and passes it straight to RegisterLib together with the
        /// two tables built here. Adding a member to ConfigFile for scripts means adding a table
        /// entry here and a matching callback below.
        /// </summary>
        public static void Register(IntPtr L) {
            // Maps each name that Lua scripts call to one of the static callbacks below; no alias
            // is registered, so scripts must use exactly these names.
            LuaMethod[] regs = new LuaMethod[]{
            new LuaMethod("New", New),
            new LuaMethod("GetClassType", GetClassType),
            new LuaMethod("Serialize", Serialize),
            };

            // Each entry gives the Lua-visible field name, its getter and its setter. The eight
            // entries from ChargeURL through Gmappleiap pass null as the setter, so no assignment
            // callback is registered for them and only the other 20 fields are writable through
            // this wrapper. Making a field writable means supplying a set_ method and putting it
            // in the third argument.
            LuaField[] fields = new LuaField[]{
            new LuaField("test", get_test, set_test),
            new LuaField("sdk_region", get_sdk_region, set_sdk_region),
            new LuaField("ChargeURL", get_ChargeURL, null),
            new LuaField("GmCommondToggle", get_GmCommondToggle, null),
            new LuaField("GmShowHideServer", get_GmShowHideServer, null),
            new LuaField("GmInnerAnnoucement", get_GmInnerAnnoucement, null),
            new LuaField("GmUpdateApkInner", get_GmUpdateApkInner, null),
            new LuaField("GgmFirstChargeToggle", get_GgmFirstChargeToggle, null),
            new LuaField("GmToggleHide", get_GmToggleHide, null),
            new LuaField("Gmappleiap", get_Gmappleiap, null),
            new LuaField("DllDownLoadToggle", get_DllDownLoadToggle, set_DllDownLoadToggle),
            new LuaField("DllPath", get_DllPath, set_DllPath),
            new LuaField("DllVersion", get_DllVersion, set_DllVersion),
            new LuaField("ResDownLoadToggle", get_ResDownLoadToggle, set_ResDownLoadToggle),
            new LuaField("ResVersion", get_ResVersion, set_ResVersion),
            new LuaField("ProVersion", get_ProVersion, set_ProVersion),
            new LuaField("ProUpdatePath", get_ProUpdatePath, set_ProUpdatePath),
            new LuaField("ServerTrueVersion", get_ServerTrueVersion, set_ServerTrueVersion),
            new LuaField("ServerVersion", get_ServerVersion, set_ServerVersion),
            new LuaField("ArpgPrgVersion", get_ArpgPrgVersion, set_ArpgPrgVersion),
            new LuaField("ArpgResVersion", get_ArpgResVersion, set_ArpgResVersion),
            new LuaField("ServerListPaths", get_ServerListPaths, set_ServerListPaths),
            new LuaField("NoticePaths", get_NoticePaths, set_NoticePaths),
            new LuaField("ServerListRefreshTime", get_ServerListRefreshTime, set_ServerListRefreshTime),
            new LuaField("GmWechatToggle", get_GmWechatToggle, set_GmWechatToggle),
            new LuaField("WechatID", get_WechatID, set_WechatID),
            new LuaField("languageType", get_languageType, set_languageType),
            new LuaField("auditType", get_auditType, set_auditType),
            };

            // The Lua-visible name string and typeof(Unique.ConfigFile) are separate arguments, so
            // renaming the C# class does not change the name that scripts use. typeof(object) is
            // passed as the final argument.
            LuaManager.RegisterLib(L, "Unique.ConfigFile", typeof(Unique.ConfigFile), regs, fields, typeof(object));
        }
        
        /// <summary>
        /// Picks a constructor by argument count. With no arguments it uses the parameterless
        /// ConfigFile constructor. With one argument it reads slot 1 as a string and hands that
        /// content to the one-string constructor. Either branch pushes the new object and returns
        /// 1, the number of results left for Lua. Any other count raises an error whose text has
        /// the count appended directly, so two arguments give "...Unique.ConfigFile.New2".
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int New(IntPtr L) {
            // lua_gettop gives the number of values on this call's stack, which at entry is the
            // number of arguments passed, and it drives the choice below.
            int count = LuaDLL.lua_gettop(L);

            if (count == 0) {
                Unique.ConfigFile obj = new Unique.ConfigFile();
                LuaManager.Push(L, obj);
                return 1;
            } else if (count == 1) {
                string cfgContent = LuaManager.GetString(L, 1);
                Unique.ConfigFile obj = new Unique.ConfigFile(cfgContent);
                LuaManager.Push(L, obj);
                return 1;
            } else {
                // In the Lua C API, luaL_error raises a Lua error and does not return to the
                // caller. The return 0 below therefore only satisfies the C# compiler and is not a
                // real result.
                LuaDLL.luaL_error(L, "invalid arguments to method: Unique.ConfigFile.New" + count);
            }

            return 0;
        }
        
        /// <summary>
        /// Pushes the System.Type object for Unique.ConfigFile and returns that one value. It reads
        /// no arguments, so any values passed are ignored.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int GetClassType(IntPtr L) {
            LuaManager.Push(L, typeof(Unique.ConfigFile));
            return 1;
        }
        
        /// <summary>
        /// Returns the string produced by ConfigFile.Serialize. It needs exactly one argument, the
        /// object itself, which Lua supplies automatically with colon syntax such as
        /// cfg:Serialize(). A dot call with no argument gives a count of 0 and takes the error
        /// branch.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int Serialize(IntPtr L) {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1) {
                // GetNetObject fetches the C# object at slot 1 and the cast expects a ConfigFile,
                // so an object of any other type makes the cast throw InvalidCastException.
                Unique.ConfigFile obj = (Unique.ConfigFile)LuaManager.GetNetObject(L, 1);
                string o = obj.Serialize();
                LuaDLL.lua_pushstring(L, o);
                return 1;
            } else {
                // Follows the same error pattern as New, with the count appended straight after
                // the method name, so a call with no arguments reads "...Serialize0".
                LuaDLL.luaL_error(L, "invalid arguments to method: Unique.ConfigFile.Serialize" + count);
            }

            return 0;
        }
        
        /// <summary>
        /// Every get_ method below follows this pattern, with slot 1 holding the ConfigFile the
        /// field is read from. A nil object raises a Lua error naming the field, and since
        /// luaL_error does not return, the cast never runs on null. A non-null object of another
        /// type makes the cast throw InvalidCastException. Returning 1 tells Lua that one value is
        /// on the stack.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_test(IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);

            if (o == null) {
                LuaDLL.luaL_error(L, "attempt to index test on a nil value");
            }

            Unique.ConfigFile obj = (Unique.ConfigFile)o;
            LuaManager.Push(L, obj.test);
            return 1;
        }
        
        /// <summary>
        /// Every set_ method below follows this pattern. Slot 1 is the ConfigFile and slot 3 is the
        /// new value, so the caller must supply object, key and value in the order Lua's __newindex
        /// uses; slot 2 is never read. Returning 0 means nothing is pushed back. This setter reads
        /// the value with GetString, so test is handled as a string field.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int set_test(IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);

            if (o == null) {
                LuaDLL.luaL_error(L, "attempt to index test on a nil value");
            }

            Unique.ConfigFile obj = (Unique.ConfigFile)o;
            obj.test = LuaManager.GetString(L, 3);
            return 0;
        }
        
        /// <summary>
        /// Pushes sdk_region unchanged, while the setter below converts whatever number Lua passes
        /// into an int.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_sdk_region(IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);

            if (o == null) {
                LuaDLL.luaL_error(L, "attempt to index sdk_region on a nil value");
            }

            Unique.ConfigFile obj = (Unique.ConfigFile)o;
            LuaManager.Push(L, obj.sdk_region);
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int set_sdk_region(IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);

            if (o == null) {
                LuaDLL.luaL_error(L, "attempt to index sdk_region on a nil value");
            }

            Unique.ConfigFile obj = (Unique.ConfigFile)o;
            // When the number read has a fraction, the int cast drops it toward zero, so 2.9
            // stores 2 and -1.5 stores -1. A later read then returns the truncated value, not the
            // one the script assigned.
            obj.sdk_region = (int)LuaManager.GetNumber(L, 3);
            return 0;
        }
        
        /// <summary>
        /// ChargeURL, like the seven getters after it up to Gmappleiap, has no setter in the field
        /// table, so scripts can read it but this wrapper offers no way to assign it.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_ChargeURL(IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);

            if (o == null) {
                LuaDLL.luaL_error(L, "attempt to index ChargeURL on a nil value");
            }

            Unique.ConfigFile obj = (Unique.ConfigFile)o;
            LuaManager.Push(L, obj.ChargeURL);
            return 1;
        }
        
        /// <summary>
        /// The field name appears in four places: the table entry, the method name, the nil error
        /// text and the ConfigFile member. A rename must update all four together, or the error
        /// text will name the wrong field.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_GmCommondToggle(IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);

            if (o == null) {
                LuaDLL.luaL_error(L, "attempt to index GmCommondToggle on a nil value");
            }

            Unique.ConfigFile obj = (Unique.ConfigFile)o;
            LuaManager.Push(L, obj.GmCommondToggle);
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_GmShowHideServer(IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);

            if (o == null) {
                LuaDLL.luaL_error(L, "attempt to index GmShowHideServer on a nil value");
            }

            Unique.ConfigFile obj = (Unique.ConfigFile)o;
            LuaManager.Push(L, obj.GmShowHideServer);
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_GmInnerAnnoucement(IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);

            if (o == null) {
                LuaDLL.luaL_error(L, "attempt to index GmInnerAnnoucement on a nil value");
            }

            Unique.ConfigFile obj = (Unique.ConfigFile)o;
            LuaManager.Push(L, obj.GmInnerAnnoucement);
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_GmUpdateApkInner(IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);

            if (o == null) {
                LuaDLL.luaL_error(L, "attempt to index GmUpdateApkInner on a nil value");
            }

            Unique.ConfigFile obj = (Unique.ConfigFile)o;
            LuaManager.Push(L, obj.GmUpdateApkInner);
            return 1;
        }
        
        /// <summary>
        /// Scripts must use the spelling GgmFirstChargeToggle exactly as registered, because no
        /// other name is bound to this getter.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_GgmFirstChargeToggle(IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);

            if (o == null) {
                LuaDLL.luaL_error(L, "attempt to index GgmFirstChargeToggle on a nil value");
            }

            Unique.ConfigFile obj = (Unique.ConfigFile)o;
            LuaManager.Push(L, obj.GgmFirstChargeToggle);
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_GmToggleHide(IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);

            if (o == null) {
                LuaDLL.luaL_error(L, "attempt to index GmToggleHide on a nil value");
            }

            Unique.ConfigFile obj = (Unique.ConfigFile)o;
            LuaManager.Push(L, obj.GmToggleHide);
            return 1;
        }
        
        /// <summary>
        /// This is the last of the eight read-only fields. The writable fields start with
        /// DllDownLoadToggle.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_Gmappleiap(IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);

            if (o == null) {
                LuaDLL.luaL_error(L, "attempt to index Gmappleiap on a nil value");
            }

            Unique.ConfigFile obj = (Unique.ConfigFile)o;
            LuaManager.Push(L, obj.Gmappleiap);
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_DllDownLoadToggle(IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);

            if (o == null) {
                LuaDLL.luaL_error(L, "attempt to index DllDownLoadToggle on a nil value");
            }

            Unique.ConfigFile obj = (Unique.ConfigFile)o;
            LuaManager.Push(L, obj.DllDownLoadToggle);
            return 1;
        }
        
        /// <summary>
        /// The flag is read from slot 3 through GetBoolean. How a non-boolean Lua value converts is
        /// decided by that helper, so scripts keep to true and false.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int set_DllDownLoadToggle(IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);

            if (o == null) {
                LuaDLL.luaL_error(L, "attempt to index DllDownLoadToggle on a nil value");
            }

            Unique.ConfigFile obj = (Unique.ConfigFile)o;
            obj.DllDownLoadToggle = LuaManager.GetBoolean(L, 3);
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_DllPath(IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);

            if (o == null) {
                LuaDLL.luaL_error(L, "attempt to index DllPath on a nil value");
            }

            Unique.ConfigFile obj = (Unique.ConfigFile)o;
            LuaManager.Push(L, obj.DllPath);
            return 1;
        }
        
        /// <summary>
        /// DllPath takes the string from slot 3 exactly as given. No format or existence check is
        /// done here.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int set_DllPath(IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);

            if (o == null) {
                LuaDLL.luaL_error(L, "attempt to index DllPath on a nil value");
            }

            Unique.ConfigFile obj = (Unique.ConfigFile)o;
            obj.DllPath = LuaManager.GetString(L, 3);
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_DllVersion(IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);

            if (o == null) {
                LuaDLL.luaL_error(L, "attempt to index DllVersion on a nil value");
            }

            Unique.ConfigFile obj = (Unique.ConfigFile)o;
            LuaManager.Push(L, obj.DllVersion);
            return 1;
        }
        
        /// <summary>
        /// DllVersion goes through the same int conversion as sdk_region, so a fractional value
        /// loses its fraction before it is stored.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int set_DllVersion(IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);

            if (o == null) {
                LuaDLL.luaL_error(L, "attempt to index DllVersion on a nil value");
            }

            Unique.ConfigFile obj = (Unique.ConfigFile)o;
            obj.DllVersion = (int)LuaManager.GetNumber(L, 3);
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_ResDownLoadToggle(IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);

            if (o == null) {
                LuaDLL.luaL_error(L, "attempt to index ResDownLoadToggle on a nil value");
            }

            Unique.ConfigFile obj = (Unique.ConfigFile)o;
            LuaManager.Push(L, obj.ResDownLoadToggle);
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int set_ResDownLoadToggle(IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);

            if (o == null) {
                LuaDLL.luaL_error(L, "attempt to index ResDownLoadToggle on a nil value");
            }

            Unique.ConfigFile obj = (Unique.ConfigFile)o;
            obj.ResDownLoadToggle = LuaManager.GetBoolean(L, 3);
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_ResVersion(IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);

            if (o == null) {
                LuaDLL.luaL_error(L, "attempt to index ResVersion on a nil value");
            }

            Unique.ConfigFile obj = (Unique.ConfigFile)o;
            LuaManager.Push(L, obj.ResVersion);
            return 1;
        }
        
        /// <summary>
        /// ResVersion is read as a string while DllVersion is read as a number, so the two version
        /// fields take different Lua types from scripts.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int set_ResVersion(IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);

            if (o == null) {
                LuaDLL.luaL_error(L, "attempt to index ResVersion on a nil value");
            }

            Unique.ConfigFile obj = (Unique.ConfigFile)o;
            obj.ResVersion = LuaManager.GetString(L, 3);
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_ProVersion(IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);

            if (o == null) {
                LuaDLL.luaL_error(L, "attempt to index ProVersion on a nil value");
            }

            Unique.ConfigFile obj = (Unique.ConfigFile)o;
            LuaManager.Push(L, obj.ProVersion);
            return 1;
        }
        
        /// <summary>
        /// ProVersion is handled as a string, like ResVersion, and it is stored without any parsing
        /// or comparison here.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int set_ProVersion(IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);

            if (o == null) {
                LuaDLL.luaL_error(L, "attempt to index ProVersion on a nil value");
            }

            Unique.ConfigFile obj = (Unique.ConfigFile)o;
            obj.ProVersion = LuaManager.GetString(L, 3);
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_ProUpdatePath(IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);

            if (o == null) {
                LuaDLL.luaL_error(L, "attempt to index ProUpdatePath on a nil value");
            }

            Unique.ConfigFile obj = (Unique.ConfigFile)o;
            LuaManager.Push(L, obj.ProUpdatePath);
            return 1;
        }
        
        /// <summary>
        /// ProUpdatePath is stored exactly as the string read from slot 3.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int set_ProUpdatePath(IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);

            if (o == null) {
                LuaDLL.luaL_error(L, "attempt to index ProUpdatePath on a nil value");
            }

            Unique.ConfigFile obj = (Unique.ConfigFile)o;
            obj.ProUpdatePath = LuaManager.GetString(L, 3);
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_ServerTrueVersion(IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);

            if (o == null) {
                LuaDLL.luaL_error(L, "attempt to index ServerTrueVersion on a nil value");
            }

            Unique.ConfigFile obj = (Unique.ConfigFile)o;
            LuaManager.Push(L, obj.ServerTrueVersion);
            return 1;
        }
        
        /// <summary>
        /// ServerTrueVersion is numeric and goes through the int cast, while ServerVersion below is
        /// read as a string. A script moving a value between the two has to convert its type.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int set_ServerTrueVersion(IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);

            if (o == null) {
                LuaDLL.luaL_error(L, "attempt to index ServerTrueVersion on a nil value");
            }

            Unique.ConfigFile obj = (Unique.ConfigFile)o;
            obj.ServerTrueVersion = (int)LuaManager.GetNumber(L, 3);
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_ServerVersion(IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);

            if (o == null) {
                LuaDLL.luaL_error(L, "attempt to index ServerVersion on a nil value");
            }

            Unique.ConfigFile obj = (Unique.ConfigFile)o;
            LuaManager.Push(L, obj.ServerVersion);
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int set_ServerVersion(IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);

            if (o == null) {
                LuaDLL.luaL_error(L, "attempt to index ServerVersion on a nil value");
            }

            Unique.ConfigFile obj = (Unique.ConfigFile)o;
            obj.ServerVersion = LuaManager.GetString(L, 3);
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_ArpgPrgVersion(IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);

            if (o == null) {
                LuaDLL.luaL_error(L, "attempt to index ArpgPrgVersion on a nil value");
            }

            Unique.ConfigFile obj = (Unique.ConfigFile)o;
            LuaManager.Push(L, obj.ArpgPrgVersion);
            return 1;
        }
        
        /// <summary>
        /// ArpgPrgVersion and ArpgResVersion below are both plain string fields that follow the
        /// common setter pattern.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int set_ArpgPrgVersion(IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);

            if (o == null) {
                LuaDLL.luaL_error(L, "attempt to index ArpgPrgVersion on a nil value");
            }

            Unique.ConfigFile obj = (Unique.ConfigFile)o;
            obj.ArpgPrgVersion = LuaManager.GetString(L, 3);
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_ArpgResVersion(IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);

            if (o == null) {
                LuaDLL.luaL_error(L, "attempt to index ArpgResVersion on a nil value");
            }

            Unique.ConfigFile obj = (Unique.ConfigFile)o;
            LuaManager.Push(L, obj.ArpgResVersion);
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int set_ArpgResVersion(IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);

            if (o == null) {
                LuaDLL.luaL_error(L, "attempt to index ArpgResVersion on a nil value");
            }

            Unique.ConfigFile obj = (Unique.ConfigFile)o;
            obj.ArpgResVersion = LuaManager.GetString(L, 3);
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_ServerListPaths(IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);

            if (o == null) {
                LuaDLL.luaL_error(L, "attempt to index ServerListPaths on a nil value");
            }

            Unique.ConfigFile obj = (Unique.ConfigFile)o;
            LuaManager.Push(L, obj.ServerListPaths);
            return 1;
        }
        
        /// <summary>
        /// The setter expects slot 3 to hold a List&lt;string&gt; object. Any other object type
        /// makes the cast throw InvalidCastException. A null reference passes the cast and leaves
        /// the field set to null, so later getters push that null.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int set_ServerListPaths(IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);

            if (o == null) {
                LuaDLL.luaL_error(L, "attempt to index ServerListPaths on a nil value");
            }

            Unique.ConfigFile obj = (Unique.ConfigFile)o;
            obj.ServerListPaths = (System.Collections.Generic.List<System.String>)LuaManager.GetNetObject(L, 3);
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_NoticePaths(IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);

            if (o == null) {
                LuaDLL.luaL_error(L, "attempt to index NoticePaths on a nil value");
            }

            Unique.ConfigFile obj = (Unique.ConfigFile)o;
            LuaManager.Push(L, obj.NoticePaths);
            return 1;
        }
        
        /// <summary>
        /// This uses the same List&lt;string&gt; cast as ServerListPaths, so both path lists follow
        /// the same rules for wrong types and null.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int set_NoticePaths(IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);

            if (o == null) {
                LuaDLL.luaL_error(L, "attempt to index NoticePaths on a nil value");
            }

            Unique.ConfigFile obj = (Unique.ConfigFile)o;
            obj.NoticePaths = (System.Collections.Generic.List<System.String>)LuaManager.GetNetObject(L, 3);
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_ServerListRefreshTime(IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);

            if (o == null) {
                LuaDLL.luaL_error(L, "attempt to index ServerListRefreshTime on a nil value");
            }

            Unique.ConfigFile obj = (Unique.ConfigFile)o;
            LuaManager.Push(L, obj.ServerListRefreshTime);
            return 1;
        }
        
        /// <summary>
        /// The number is narrowed to System.Single, which keeps about seven significant digits. 0.1
        /// is stored as the nearest float, and 16777217 becomes 16777216.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int set_ServerListRefreshTime(IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);

            if (o == null) {
                LuaDLL.luaL_error(L, "attempt to index ServerListRefreshTime on a nil value");
            }

            Unique.ConfigFile obj = (Unique.ConfigFile)o;
            obj.ServerListRefreshTime = (System.Single)LuaManager.GetNumber(L, 3);
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_GmWechatToggle(IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);

            if (o == null) {
                LuaDLL.luaL_error(L, "attempt to index GmWechatToggle on a nil value");
            }

            Unique.ConfigFile obj = (Unique.ConfigFile)o;
            LuaManager.Push(L, obj.GmWechatToggle);
            return 1;
        }
        
        /// <summary>
        /// Unlike the read-only Gm flags above, this toggle has a registered setter, and it reads
        /// its value with GetBoolean like the other writable flags.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int set_GmWechatToggle(IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);

            if (o == null) {
                LuaDLL.luaL_error(L, "attempt to index GmWechatToggle on a nil value");
            }

            Unique.ConfigFile obj = (Unique.ConfigFile)o;
            obj.GmWechatToggle = LuaManager.GetBoolean(L, 3);
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_WechatID(IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);

            if (o == null) {
                LuaDLL.luaL_error(L, "attempt to index WechatID on a nil value");
            }

            Unique.ConfigFile obj = (Unique.ConfigFile)o;
            LuaManager.Push(L, obj.WechatID);
            return 1;
        }
        
        /// <summary>
        /// WechatID is stored as the string read from slot 3 with no checks.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int set_WechatID(IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);

            if (o == null) {
                LuaDLL.luaL_error(L, "attempt to index WechatID on a nil value");
            }

            Unique.ConfigFile obj = (Unique.ConfigFile)o;
            obj.WechatID = LuaManager.GetString(L, 3);
            return 0;
        }
        
        /// <summary>
        /// The enum is pushed as its underlying int, so Lua code compares languageType against
        /// numbers, not member names.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_languageType(IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);

            if (o == null) {
                LuaDLL.luaL_error(L, "attempt to index languageType on a nil value");
            }

            Unique.ConfigFile obj = (Unique.ConfigFile)o;
            LuaManager.Push(L, (int)obj.languageType);
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int set_languageType(IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);

            if (o == null) {
                LuaDLL.luaL_error(L, "attempt to index languageType on a nil value");
            }

            Unique.ConfigFile obj = (Unique.ConfigFile)o;
            // The value is converted first to int and then to Metadata.LanguageType. C# accepts
            // any int in that conversion, so an undefined value such as 99 is stored as it is
            // without any check.
            obj.languageType = (Metadata.LanguageType)(int)LuaManager.GetNumber(L, 3);
            return 0;
        }
        
        /// <summary>
        /// auditType crosses into Lua the same way as languageType, as the int behind the enum
        /// value.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_auditType(IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);

            if (o == null) {
                LuaDLL.luaL_error(L, "attempt to index auditType on a nil value");
            }

            Unique.ConfigFile obj = (Unique.ConfigFile)o;
            LuaManager.Push(L, (int)obj.auditType);
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int set_auditType(IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);

            if (o == null) {
                LuaDLL.luaL_error(L, "attempt to index auditType on a nil value");
            }

            Unique.ConfigFile obj = (Unique.ConfigFile)o;
            // This uses the same two-step cast as languageType. Any fraction is dropped by the int
            // cast first, so 1.7 becomes the AuditType whose underlying value is 1.
            obj.auditType = (Metadata.AuditType)(int)LuaManager.GetNumber(L, 3);
            return 0;
        }
    }
}
