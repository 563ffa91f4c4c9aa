/*
 * Exposes Unique.PrefabPool to Lua by binding each Lua-visible method and field to a static
 * callback with the LuaCSFunction signature. Register builds the method and field tables and hands
 * them to LuaManager.RegisterLib under the name Unique.PrefabPool. Each callback reads the Lua
 * stack size with lua_gettop and picks an overload by that count, and for CreatePool also by
 * argument types. It then converts stack slots to C# values through LuaManager, calls the real
 * PrefabPool member and pushes any result. The int each callback returns is the number of values
 * it pushed for Lua; a count that matches no overload raises a Lua error instead.
 */
using Unique.Web;
using System;
using LuaInterface;
using Lua;
using UnityEngine;
using LuaAction = LuaInterface.LuaFunction;
using Component = UnityEngine.Component;
using Sprite = UnityEngine.Sprite;

namespace Lua.AutoWrap
{
    /// <summary>
    /// Note:
    /// This is the C# Wrap of class Unique.PrefabPool
    /// An instance of this class can't be got by Lua code currently
    /// Lua code example
    /// <code>
    /// local XXX = PrefabPool(...)
    /// -----------------------------------------------
    /// --- Clear
    /// --- @param self? Unique.PrefabPool 
    /// function XXX ->Clear(self) end
    ///
    /// 
    /// 
    /// -----------------------------------------------
    /// --- CreatePool
    /// --- @param key? string 
    /// --- @param prefab? UnityEngine.GameObject 
    /// function XXX ->CreatePool(key, prefab) end
    ///
    /// 
    /// 
    /// -----------------------------------------------
    /// --- CreatePool
    /// --- @param webArg? Unique.Web.WebArgument 
    /// --- @param createdCallback? System.Action`1[Unique.PrefabPool] 
    /// function XXX ->CreatePool(webArg, createdCallback) end
    ///
    /// --- CreatePool
    /// --- @param localPath? string 
    /// --- @param createdCallback? System.Action`1[Unique.PrefabPool] 
    /// function XXX ->CreatePool(localPath, createdCallback) end
    /// 
    /// 
    /// -----------------------------------------------
    /// --- EnablePools
    /// --- @param enabled? boolean 
    /// function XXX ->EnablePools(enabled) end
    ///
    /// 
    /// 
    /// -----------------------------------------------
    /// --- GetPool
    /// --- @param key? string 
    /// function XXX ->GetPool(key) end
    ///
    /// 
    /// 
    /// -----------------------------------------------
    /// --- Preload
    /// --- @param self? Unique.PrefabPool 
    /// --- @param initialCount? int 
    /// --- @param method? System.Action`1[[UnityEngine.GameObject, UnityEngine.CoreModule, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null]] 
    /// function XXX ->Preload(self, initialCount, method) end
    ///
    /// 
    /// 
    /// -----------------------------------------------
    /// --- Recycle
    /// --- @param self? Unique.PrefabPool 
    /// --- @param gameObject? UnityEngine.GameObject 
    /// function XXX ->Recycle(self, gameObject) end
    ///
    /// 
    /// 
    /// -----------------------------------------------
    /// --- RecycleGameObject
    /// --- @param key? string 
    /// --- @param gameObject? UnityEngine.GameObject 
    /// function XXX ->RecycleGameObject(key, gameObject) end
    ///
    /// 
    /// 
    /// -----------------------------------------------
    /// --- Spawn
    /// --- @param self? Unique.PrefabPool 
    /// --- @param setActiveTrue? boolean 
    /// --- @return? UnityEngine.GameObject 
    /// function XXX ->Spawn(self, setActiveTrue) end
    ///
    /// --- Spawn
    /// --- @param self? Unique.PrefabPool 
    /// --- @return? UnityEngine.GameObject 
    /// function XXX ->Spawn(self) end
    /// 
    /// 
    /// -----------------------------------------------
    /// --- resourceKey
    /// --- @field XXX Unique.PrefabPool
    /// {var_name} = XXX.resourceKey
    ///
    /// -----------------------------------------------
    /// --- localPath
    /// --- @field XXX Unique.PrefabPool
    /// {var_name} = XXX.localPath
    ///
    /// -----------------------------------------------
    /// --- mainAsset
    /// --- @field XXX Unique.PrefabPool
    /// {var_name} = XXX.mainAsset
    ///
    /// </code>
    /// </summary>
    public class PrefabPoolWrap
    {
        public PrefabPoolWrap() { }
        /// <summary>
        /// Must run against a Lua state before Lua code can reach PrefabPool; it only builds the
        /// two tables and leaves the rest to RegisterLib.
        /// </summary>
        public static void Register(System.IntPtr L)
        {
            // New and GetClassType are listed with the class's own members; New always raises an
            // error, so Lua cannot construct a pool directly and must go through CreatePool or
            // GetPool.
            LuaMethod[] methods = {
                    new LuaMethod("New", New),
                    new LuaMethod("GetClassType", GetClassType),
                    new LuaMethod("Clear", Clear),
                    new LuaMethod("CreatePool", CreatePool),
                    new LuaMethod("EnablePools", EnablePools),
                    new LuaMethod("GetPool", GetPool),
                    new LuaMethod("Preload", Preload),
                    new LuaMethod("Recycle", Recycle),
                    new LuaMethod("RecycleGameObject", RecycleGameObject),
                    new LuaMethod("Spawn", Spawn),

            };
            // Each field gets a getter callback and null in the other accessor slot, so this file
            // registers no setter for any of the three.
            LuaField[] fields = {
                    new LuaField("resourceKey", get_resourceKey, null),
                    new LuaField("localPath", get_localPath, null),
                    new LuaField("mainAsset", get_mainAsset, null),
            };
            // Unique.Disposable is passed to RegisterLib as the base type, alongside the
            // Lua-visible name and the wrapped C# type.
            LuaManager.RegisterLib(L, "Unique.PrefabPool", typeof(Unique.PrefabPool), methods, fields, typeof(Unique.Disposable));
        }

        #region Lua Methods

        // Class does not have a constructor!
        [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        static int New(System.IntPtr L)
        {
            // Raised unconditionally, whatever arguments Lua passes.
            LuaInterface.LuaDLL.luaL_error(L, "method New can not access.");
            return 0;
        }
        [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        static int GetClassType(System.IntPtr L)
        {
            // Pushes the Type object itself rather than an instance.
            Lua.LuaManager.Push(L, typeof(Unique.PrefabPool));
            return 1;
        }
        // Lua: PrefabPool XXX ->Clear(PrefabPool XXX)
        [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        static int Clear(System.IntPtr L)
        {
            // For instance methods the count includes self at stack index 1, so Clear with no real
            // arguments expects exactly 1.
            int luaArgc = LuaInterface.LuaDLL.lua_gettop(L);
            // Clear With No Argument
            if (luaArgc == 1)
            {
                // GetNetObject maps the value at index 1 back to its C# object; the cast throws
                // InvalidCastException if that object is of another type.
                Unique.PrefabPool XXX = (Unique.PrefabPool)Lua.LuaManager.GetNetObject(L, 1);
                XXX.Clear();
                return 0;
            }
            // A wrong count, for example XXX.Clear() written with a dot so self is never passed
            // and the count is 0, raises a Lua error naming the method and the count.
            LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: Unique.PrefabPool.Clear, argc = " + luaArgc);
            return 0;
        }
        [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        static int CreatePool(System.IntPtr L)
        {
            // CreatePool is static, so the count holds only real arguments; all three overloads
            // take two, so argument types decide which one runs.
            int luaArgc = LuaInterface.LuaDLL.lua_gettop(L);

            #region Overload: Unique.PrefabPool.CreatePool(key, prefab)
            // CreatePool With 2 Param(s)
            if (luaArgc == 2 &&
                Lua.LuaManager.CheckTypes(L, 1, typeof(System.String), typeof(UnityEngine.GameObject)))
            {
                // Reached only when CheckTypes, starting at index 1, finds a string in slot 1 and
                // a GameObject in slot 2; this form returns the PrefabPool itself, pushed as one
                // result.
                string key = Lua.LuaManager.GetString(L, 1);
                UnityEngine.GameObject prefab = (UnityEngine.GameObject)Lua.LuaManager.GetNetObject(L, 2);
                Unique.PrefabPool __cl_gen_ret = Unique.PrefabPool.CreatePool(key, prefab);
                Lua.LuaManager.Push(L, __cl_gen_ret);
                return 1;
            }
            #endregion
            #region Overload: Unique.PrefabPool XXX ->CreatePool(WebArgument webArg, Action<PrefabPool> createdCallback)
            // CreatePool With 2 Param(s)
            if (luaArgc == 2 &&
                Lua.LuaManager.CheckTypes(L, 1, typeof(Unique.Web.WebArgument), typeof(LuaInterface.LuaFunction)))
            {
                // Second form: slot 1 is a WebArgument and slot 2 a Lua function; it returns an
                // IWebNode instead of a pool, and the pool is handed to the callback when C#
                // invokes it.
                Unique.Web.WebArgument webArg = (Unique.Web.WebArgument)Lua.LuaManager.GetNetObject(L, 1);
                var createdCallback = Lua.LuaManager.GetFunction(L, 2);
                // When GetFunction yields null, a null Action is passed so no callback is
                // supplied; otherwise the Lua function is wrapped in a C# Action that forwards its
                // argument through CallAction.
                Unique.Web.IWebNode __cl_gen_ret = Unique.PrefabPool.CreatePool(webArg, createdCallback == null ? default(System.Action<Unique.PrefabPool>) : delegate (Unique.PrefabPool p0)
                {
                    createdCallback.CallAction(p0);
                });
                Lua.LuaManager.Push(L, __cl_gen_ret);
                return 1;
            }
            #endregion
            #region Overload: Unique.PrefabPool XXX ->CreatePool(string localPath, Action<PrefabPool> createdCallback)
            // There is no type check here, so any two-argument call rejected by both checks above
            // lands in this branch and its slots are read as a path string and a function; keeping
            // this branch last is what lets the typed forms match first.
            if (luaArgc == 2)
            {
                string localPath = Lua.LuaManager.GetString(L, 1); var createdCallback = Lua.LuaManager.GetFunction(L, 2);
                // Same callback wrapping as the WebArgument form; the returned IWebNode is pushed
                // as the single result.
                Unique.Web.IWebNode webArg = Unique.PrefabPool.CreatePool(localPath, createdCallback == null ? default(System.Action<Unique.PrefabPool>) : delegate (Unique.PrefabPool p0)
                {
                    createdCallback.CallAction(p0);
                });
                Lua.LuaManager.Push(L, webArg);
                return 1;
            }
            #endregion
            // Reached when the argument count is not two.
            LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: Unique.PrefabPool.Spawn, argc = " + luaArgc);
            return 0;
        }
        [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        static int EnablePools(System.IntPtr L)
        {
            // EnablePools is static: one boolean argument and no self.
            int luaArgc = LuaInterface.LuaDLL.lua_gettop(L);
            // EnablePools With 1 Param(s)
            if (luaArgc == 1)
            {
                // GetBoolean converts slot 1; the call returns nothing, so zero results go back to
                // Lua.
                bool enabled = Lua.LuaManager.GetBoolean(L, 1);
                Unique.PrefabPool.EnablePools(enabled);
                return 0;
            }
            LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: Unique.PrefabPool.EnablePools, argc = " + luaArgc);
            return 0;
        }
        // Lua: PrefabPool XXX ->GetPool(string key)
        [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        static int GetPool(System.IntPtr L)
        {
            int luaArgc = LuaInterface.LuaDLL.lua_gettop(L);
            // GetPool With 1 Param(s)
            if (luaArgc == 1)
            {
                string key = Lua.LuaManager.GetString(L, 1);
                // Looks up a pool by key; whatever GetPool returns is pushed as the single result.
                Unique.PrefabPool __cl_gen_ret = Unique.PrefabPool.GetPool(key);
                Lua.LuaManager.Push(L, __cl_gen_ret);
                return 1;
            }
            LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: Unique.PrefabPool.GetPool, argc = " + luaArgc);
            return 0;
        }
        // Lua: PrefabPool XXX ->Preload(PrefabPool XXX, System.Int32 initialCount, System.Action<UnityEngine.GameObject> method)
        [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        static int Preload(System.IntPtr L)
        {
            // Three slots are expected: self, the count and a Lua function.
            int luaArgc = LuaInterface.LuaDLL.lua_gettop(L);
            // Preload With 3 Param(s)
            if (luaArgc == 3)
            {
                Unique.PrefabPool XXX = (Unique.PrefabPool)Lua.LuaManager.GetNetObject(L, 1);
                // The Lua number is cast to int, which truncates toward zero, so 3.7 preloads as 3
                // and -1.5 becomes -1.
                int initialCount = (int)Lua.LuaManager.GetNumber(L, 2);
                var method = Lua.LuaManager.GetFunction(L, 3);
                // With a function present, each GameObject that Preload passes to the Action is
                // forwarded to Lua; a null function means a null Action.
                XXX.Preload(initialCount, method == null ? default(System.Action<UnityEngine.GameObject>) : delegate (UnityEngine.GameObject p0)
                {
                    method.CallAction(p0);
                });
                return 0;
            }
            LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: Unique.PrefabPool.Preload, argc = " + luaArgc);
            return 0;
        }
        // Lua: PrefabPool XXX ->Recycle(PrefabPool XXX, UnityEngine.GameObject gameObject)
        [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        static int Recycle(System.IntPtr L)
        {
            // Instance form: self plus the object to hand back to this pool.
            int luaArgc = LuaInterface.LuaDLL.lua_gettop(L);
            // Recycle With 2 Param(s)
            if (luaArgc == 2)
            {
                Unique.PrefabPool XXX = (Unique.PrefabPool)Lua.LuaManager.GetNetObject(L, 1);
                UnityEngine.GameObject gameObject = (UnityEngine.GameObject)Lua.LuaManager.GetNetObject(L, 2);
                XXX.Recycle(gameObject);
                return 0;
            }
            LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: Unique.PrefabPool.Recycle, argc = " + luaArgc);
            return 0;
        }
        // Lua: PrefabPool XXX ->RecycleGameObject(System.String key, UnityEngine.GameObject gameObject)
        [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        static int RecycleGameObject(System.IntPtr L)
        {
            int luaArgc = LuaInterface.LuaDLL.lua_gettop(L);
            // RecycleGameObject With 2 Param(s)
            if (luaArgc == 2)
            {
                string key = Lua.LuaManager.GetString(L, 1);
                UnityEngine.GameObject gameObject = (UnityEngine.GameObject)Lua.LuaManager.GetNetObject(L, 2);
                // Static form: the pool is named by key rather than passed as self, so Lua can
                // recycle without holding the pool object.
                Unique.PrefabPool.RecycleGameObject(key, gameObject);
                return 0;
            }
            LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: Unique.PrefabPool.RecycleGameObject, argc = " + luaArgc);
            return 0;
        }
        // Lua: UnityEngine.GameObject XXX ->Spawn(PrefabPool XXX, System.Boolean setActiveTrue)
        // Lua: UnityEngine.GameObject XXX ->Spawn(PrefabPool XXX)
        [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        static int Spawn(System.IntPtr L)
        {
            // Two overloads told apart by count alone: 1 means self only, 2 means self plus the
            // activation flag.
            int luaArgc = LuaInterface.LuaDLL.lua_gettop(L);

            #region Overload: Unique.PrefabPool.Spawn(PrefabPool self)
            // Spawn With No Argument
            if (luaArgc == 1)
            {
                Unique.PrefabPool XXX = (Unique.PrefabPool)Lua.LuaManager.GetNetObject(L, 1);
                // With no flag the wrapper passes true, so Spawn(self) behaves exactly like
                // Spawn(self, true).
                UnityEngine.GameObject __cl_gen_ret = XXX.Spawn(true);
                Lua.LuaManager.Push(L, __cl_gen_ret);
                return 1;
            }
            #endregion
            #region Overload: Unique.PrefabPool.Spawn(PrefabPool self, System.Boolean setActiveTrue)
            // Spawn With 2 Param(s)
            if (luaArgc == 2)
            {
                Unique.PrefabPool XXX = (Unique.PrefabPool)Lua.LuaManager.GetNetObject(L, 1);
                // Slot 2 is read as the flag; slot 1 is still self.
                bool setActiveTrue = Lua.LuaManager.GetBoolean(L, 2);
                UnityEngine.GameObject __cl_gen_ret = XXX.Spawn(setActiveTrue);
                Lua.LuaManager.Push(L, __cl_gen_ret);
                return 1;
            }
            #endregion
            // Any count other than 1 or 2 ends here.
            LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: Unique.PrefabPool.Spawn, argc = " + luaArgc);
            return 0;
        }
        #endregion

        #region Lua Fields
        // Lua: PrefabPool  XXX.resourceKey
        [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        static int get_resourceKey(System.IntPtr L)
        {
            // The getter reads the instance from slot 1; when that is null a Lua error is raised
            // before the cast, its message assuming the field was accessed through the type rather
            // than an instance.
            var LuaObject = Lua.LuaManager.GetLuaObject(L, 1);
            if (LuaObject == null)
            {
                LuaInterface.LuaDLL.luaL_error(L, "static const field require a call from Type");
            }
            // The cast throws InvalidCastException if slot 1 holds an object of another type.
            Unique.PrefabPool XXX = (Unique.PrefabPool)LuaObject;
            // Reads the member on every access; the wrapper keeps no copy between reads.
            Lua.LuaManager.Push(L, XXX.resourceKey);
            return 1;
        }
        // Lua: PrefabPool  XXX.localPath
        [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        static int get_localPath(System.IntPtr L)
        {
            // Same pattern as get_resourceKey: a null instance raises a Lua error, otherwise
            // localPath is pushed as one result.
            var LuaObject = Lua.LuaManager.GetLuaObject(L, 1);
            if (LuaObject == null)
            {
                LuaInterface.LuaDLL.luaL_error(L, "static const field require a call from Type");
            }
            Unique.PrefabPool XXX = (Unique.PrefabPool)LuaObject;
            Lua.LuaManager.Push(L, XXX.localPath);
            return 1;
        }
        // Lua: PrefabPool  XXX.mainAsset
        [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        static int get_mainAsset(System.IntPtr L)
        {
            // Same pattern again, pushing mainAsset from the instance in slot 1 as one result.
            var LuaObject = Lua.LuaManager.GetLuaObject(L, 1);
            if (LuaObject == null)
            {
                LuaInterface.LuaDLL.luaL_error(L, "static const field require a call from Type");
            }
            Unique.PrefabPool XXX = (Unique.PrefabPool)LuaObject;
            Lua.LuaManager.Push(L, XXX.mainAsset);
            return 1;
        }
        #endregion
    }
}
