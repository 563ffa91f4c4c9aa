/*
 * Binds C# exports to a Lua state by looking up binder classes in the Lua.AutoWrap namespace by
 * name and calling their static _BindAll methods through reflection. BindAll runs the manual
 * binder synchronously first and then starts the generated binder as a coroutine, so the init
 * callback belongs to that coroutine and is not run here. If a binder type cannot be found, the
 * error goes to standard error and that step is skipped.
 */
using UnityEngine;
using System.Collections;
using Unique;
using System;
using System.Reflection;

namespace Lua
{
    public static class LuaBinder
    {
        public static readonly string outerLuaBinderName = "OuterLuaBinder";
        public static readonly string outerLuaBinderFuncName = "_BindAll";
        
        private static readonly string _outerLuaBinderManualName = "OuterLuaBinderManual";
        private static readonly string _outerLuaBinderManualFuncName = "_BindAll";


        /// <summary>
        /// Manual exports are registered before the generated coroutine starts, and initCallBack is
        /// passed only to the generated binder.
        /// </summary>
        public static void BindAll(IntPtr L, Action initCallBack)
        {
            _BindManualExportToLua(L);
            _BindAll(L, initCallBack);
        }

        private static void _BindAll(IntPtr L, Action initCallBack)
        {
            string typeFullName = "Lua.AutoWrap." + outerLuaBinderName;
            Type outerBinderType = TypeTools.SearchType(typeFullName);
            if (outerBinderType == null)
            {
                Console.Error.WriteLine("[LuaBinder.BindAll()] outerBinderType is null");
                return;
            }

            BindingFlags bf = BindingFlags.Static | BindingFlags.Public;
            MethodInfo lpfnBindFuncInfo = outerBinderType.GetMethod(outerLuaBinderFuncName, bf);

            // The generated method must be public and static, take (IntPtr, Action) and return
            // IEnumerator, so that CoroutineManager can run it.
            Func<IntPtr, Action, IEnumerator> lpfnBindFunc = Delegate.CreateDelegate(typeof(Func<IntPtr, Action, IEnumerator>), lpfnBindFuncInfo) as Func<IntPtr, Action, IEnumerator>;
            if (lpfnBindFunc == null)
            {
                Console.Error.WriteLine("[LuaBinder.BindAll()] lpfnBindFunc is null, outerLuaBinderName={0}, outerLuaBinderFuncName={1}", outerLuaBinderName, outerLuaBinderFuncName);
                return;
            }
            CoroutineManager.StartCoroutine(lpfnBindFunc(L, initCallBack));
        }

        private static void _BindManualExportToLua(IntPtr L)
        {
            string typeFullName = "Lua.AutoWrap." + _outerLuaBinderManualName;
            Type outerBinderType = TypeTools.SearchType(typeFullName);
            if (outerBinderType == null)
            {
                Console.Error.WriteLine("[LuaBinder.BindAll()] outerBinderType is null");
                return;
            }

            BindingFlags bf = BindingFlags.Static | BindingFlags.Public;
            MethodInfo lpfnBindFuncInfo = outerBinderType.GetMethod(_outerLuaBinderManualFuncName, bf);
            if (lpfnBindFuncInfo == null)
            {
                Console.Error.WriteLine("[LuaBinder.BindAll()] lpfnBindFunc is null, _outerLuaBinderManualName={0}, _outerLuaBinderManualFuncName={1}", _outerLuaBinderManualName, _outerLuaBinderManualFuncName);
                return;
            }
            // The manual binder gets only the Lua state and finishes before this method returns.
            lpfnBindFuncInfo.Invoke(null, new object[] { L });
        }
    }
}
