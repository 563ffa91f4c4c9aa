#if USE_UWA
#else
#if UNITY_IPHONE || UNITY_XBOX360 || UNITY_64
using LuaInterface;
using Lua;
using System;
namespace Lua.AutoWrap
{
    public class BigMemoryCacheBaseWrap
    {
        public BigMemoryCacheBaseWrap()
		{
		
		}
		
        public static void Register(System.IntPtr L)
        {
            LuaMethod[] regs = new LuaMethod[]{
			new LuaMethod(EncodedStrings.Get(157220), New),
			new LuaMethod(EncodedStrings.Get(157230), GetClassType),
			new LuaMethod(EncodedStrings.Get(221630), LoadWebPrefab),
			};
			
			LuaField[] fields = new LuaField[]{
			new LuaField(EncodedStrings.Get(221660), get_isBigMemoryMode, null),
			};

            LuaManager.RegisterLib(L, EncodedStrings.Get(221694), typeof(Unique.BigMemoryCacheBase), regs, fields, typeof(System.Object));
        }

        [MonoPInvokeCallbackAttribute (typeof (LuaCSFunction))]
        static int New(System.IntPtr L)
		{
			LuaDLL.luaL_error(L, EncodedStrings.Get(221748));
			return 0;
        }
		

        [MonoPInvokeCallbackAttribute (typeof (LuaCSFunction))]
        static int GetClassType(System.IntPtr L)
        {
            LuaManager.Push(L, typeof(Unique.BigMemoryCacheBase));
            return 1;
        }
		
		
        [MonoPInvokeCallbackAttribute (typeof (LuaCSFunction))]
        static int LoadWebPrefab(System.IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 3)
            {
                Unique.BigMemoryCacheBase obj = (Unique.BigMemoryCacheBase)LuaManager.GetNetObject(L, 1);
                Unique.Web.WebArgument arg0 = (Unique.Web.WebArgument)LuaManager.GetNetObject(L, 2);
                LuaFunction arg1 = LuaManager.GetFunction(L, 3);
                Unique.Web.WebPrefab o = obj.LoadWebPrefab(arg0, arg1==null?null:new System.Action<Unique.Web.WebPrefab>((delArg1) =>
                {
                    arg1.CallAction(delArg1);
                }));
                LuaManager.Push(L, o);
                return 1;
            }
            else
            {
            	LuaDLL.luaL_error(L, EncodedStrings.Get(221888) + count);
            }
			return 0;
        }

        [MonoPInvokeCallbackAttribute (typeof (LuaCSFunction))]
        static int get_isBigMemoryMode(System.IntPtr L)
        {
		    object o = LuaManager.GetLuaObject(L, 1);
			if (o == null)
			{
				LuaDLL.luaL_error(L, EncodedStrings.Get(222030));
			}
			
			Unique.BigMemoryCacheBase self = (Unique.BigMemoryCacheBase)o;
            LuaManager.Push(L, self.isBigMemoryMode);
            return 1;
        }
    }
}
#endif
#endif
