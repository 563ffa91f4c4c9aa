/*
 * Exposes the static controller functions of Client.UI.GameUIControllerManagerInstance to Lua.
 * Controllers are addressed by a URL string. Lua can destroy a controller, or load or show one and
 * receive the IWebNode that the C# side returns. Creating an instance from Lua is refused.
 */
using System;
using Lua;
using LuaInterface;
using Client.UI;
using Unique.Web;

namespace Lua.AutoWrap
{
	public class GameUIControllerManagerInstanceWrap
	{       
		public GameUIControllerManagerInstanceWrap()
		{

		}


		public static void Register(IntPtr L)
		{
			LuaMethod[] rMethods = new LuaMethod[]
			{
				new LuaMethod("New", New),
				new LuaMethod("GetClassType", GetClassType),
				new LuaMethod("DestroyController", DestroyController),
				new LuaMethod("LoadOrShowController", LoadOrShowController),
			};

			LuaField[] rFields = new LuaField[]
			{
			};

			LuaManager.RegisterLib(L, "Client.UI.GameUIControllerManagerInstance", typeof(Client.UI.GameUIControllerManagerInstance), rMethods, rFields, typeof(System.Object));            
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int New(IntPtr L)
		{
			// No constructor is offered, so every New call from Lua raises this error, whatever
			// arguments it passes.
			LuaDLL.luaL_error(L, "Client.UI.GameUIControllerManagerInstance class does not have a constructor function");
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int GetClassType(IntPtr L)
		{
			LuaManager.Push(L, typeof(Client.UI.GameUIControllerManagerInstance));
			return 1;
		}
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int DestroyController(IntPtr L)
		{
			int iParamCount = LuaDLL.lua_gettop(L);
			// One slot, the controller URL; the call is static, so no object comes before it.
			if (iParamCount == 1)
			{
				string vUrl;
				vUrl = LuaManager.GetString(L, 1);
				Client.UI.GameUIControllerManagerInstance.DestroyController(vUrl);
				
				return 0;                
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: DestroyController, param count =" + iParamCount);
			return 0;
		}
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int LoadOrShowController(IntPtr L)
		{
			int iParamCount = LuaDLL.lua_gettop(L);
			if (iParamCount == 2)
			{
				string vUrl;
				vUrl = LuaManager.GetString(L, 1);
				bool vSync;
				// The second argument is read as a boolean and passed as the sync flag.
				vSync = LuaManager.GetBoolean(L, 2);
				IWebNode ret = Client.UI.GameUIControllerManagerInstance.LoadOrShowController(vUrl, vSync);
				// The returned IWebNode is pushed as the single result.
				LuaManager.Push(L, ret);
				
				return 1;                
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: LoadOrShowController, param count =" + iParamCount);
			return 0;
		}

	}
}
