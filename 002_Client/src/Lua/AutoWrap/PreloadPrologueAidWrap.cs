using Client.Stages;
using LuaInterface;

namespace Lua.AutoWrap
{
	/// <summary>
	/// Note:
	/// This is the C# Wrap of class Client.GameFSM.PreloadPrologueAid
	/// An instance of this class can be got by Lua code `PreloadPrologueAid()`
	/// Lua code example
	/// <code>
	/// local XXX = PreloadPrologueAid()
	/// -----------------------------------------------
	/// --- AddLoadClientStage
	/// --- @param self? Client.GameFSM.PreloadPrologueAid 
	/// --- @param level? int 
	/// --- @param difficulty? Client.Stages.LevelDifficulty 
	/// function XXX ->AddLoadClientStage(self, level, difficulty) end
	///
	/// 
	/// 
	/// -----------------------------------------------
	/// --- Clear
	/// --- @param self? Client.GameFSM.PreloadPrologueAid 
	/// function XXX ->Clear(self) end
	///
	/// 
	/// 
	/// -----------------------------------------------
	/// --- HideUILoading
	/// --- @param self? Client.GameFSM.PreloadPrologueAid 
	/// function XXX ->HideUILoading(self) end
	///
	/// 
	/// 
	/// -----------------------------------------------
	/// --- Kill
	/// --- @param self? Client.GameFSM.PreloadPrologueAid 
	/// function XXX ->Kill(self) end
	///
	/// 
	/// 
	/// -----------------------------------------------
	/// --- StartProload
	/// --- @param self? Client.GameFSM.PreloadPrologueAid 
	/// function XXX ->StartProload(self) end
	///
	/// 
	/// 
	/// -----------------------------------------------
	/// --- IsLoaded
	/// --- @field XXX Client.GameFSM.PreloadPrologueAid
	/// {var_name} = XXX.IsLoaded
	///
	/// </code>
	/// </summary>
	public class PreloadPrologueAidWrap
	{
		public PreloadPrologueAidWrap() { }
		public static void Register(System.IntPtr L)
		{
			// StartProload is registered under that exact spelling and must match the C# method
			// and the script calls.
			Lua.LuaMethod[] methods = { 
					new Lua.LuaMethod("New", New),
					new Lua.LuaMethod("GetClassType", GetClassType),
					new Lua.LuaMethod("AddLoadClientStage", AddLoadClientStage),
					new Lua.LuaMethod("Clear", Clear),
					new Lua.LuaMethod("HideUILoading", HideUILoading),
					new Lua.LuaMethod("Kill", Kill),
					new Lua.LuaMethod("StartProload", StartProload),
			};
			Lua.LuaField[] fields = { 
					new Lua.LuaField("IsLoaded", get_IsLoaded, null),
			};
			// Base type System.Object, so only the members listed here are visible from Lua.
			Lua.LuaManager.RegisterLib(L, "Client.GameFSM.PreloadPrologueAid", typeof(Client.GameFSM.PreloadPrologueAid), methods, fields, typeof(System.Object));
		}

		#region Lua Methods
		// Class will be initialized
		[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int New(System.IntPtr L)
		{
			// New takes no arguments; any value on the stack is rejected with the count in the
			// message.
			int argc = LuaInterface.LuaDLL.lua_gettop(L);
			// New with No Argument
			if (argc == 0)
			{
				Client.GameFSM.PreloadPrologueAid __cl_gen_ret = new Client.GameFSM.PreloadPrologueAid();
				Lua.LuaManager.Push(L, __cl_gen_ret);
				return 1;
			}
			LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: Client.GameFSM.PreloadPrologueAid.New, argc = " + argc);
			return 0;
		}
		[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int GetClassType(System.IntPtr L)
		{
			Lua.LuaManager.Push(L, typeof(Client.GameFSM.PreloadPrologueAid));
			return 1;
		}
		// Lua: PreloadPrologueAid XXX ->AddLoadClientStage(PreloadPrologueAid XXX, System.Int32 level, Client.Stages.LevelDifficulty difficulty)
		[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int AddLoadClientStage(System.IntPtr L)
		{
			int luaArgc = LuaInterface.LuaDLL.lua_gettop(L);
			// AddLoadClientStage With 3 Param(s)
			if (luaArgc == 3)
			{
				Client.GameFSM.PreloadPrologueAid XXX = (Client.GameFSM.PreloadPrologueAid)Lua.LuaManager.GetNetObject(L, 1);
				// Lua numbers are doubles; the level is truncated toward zero, so 3.7 becomes 3.
				int level = (int)Lua.LuaManager.GetNumber(L, 2);
				// The difficulty comes in as a number and is cast through int to the enum. A value
				// with no named member is not rejected here and passes through unchanged.
				Client.Stages.LevelDifficulty difficulty = (Client.Stages.LevelDifficulty)(int)Lua.LuaManager.GetNumber(L, 3);
				// Only queues a stage on the aid; nothing loads here until StartProload is called.
				XXX.AddLoadClientStage(level, difficulty);
				return 0;
			}
			LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: Client.GameFSM.PreloadPrologueAid.AddLoadClientStage, argc = " + luaArgc);
			return 0;
		}
		// Lua: PreloadPrologueAid XXX ->Clear(PreloadPrologueAid XXX)
		[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int Clear(System.IntPtr L)
		{
			int luaArgc = LuaInterface.LuaDLL.lua_gettop(L);
			// Clear With No Argument
			if (luaArgc == 1)
			{
				Client.GameFSM.PreloadPrologueAid XXX = (Client.GameFSM.PreloadPrologueAid)Lua.LuaManager.GetNetObject(L, 1);
				XXX.Clear();
				return 0;
			}
			LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: Client.GameFSM.PreloadPrologueAid.Clear, argc = " + luaArgc);
			return 0;
		}
		// Lua: PreloadPrologueAid XXX ->HideUILoading(PreloadPrologueAid XXX)
		[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int HideUILoading(System.IntPtr L)
		{
			int luaArgc = LuaInterface.LuaDLL.lua_gettop(L);
			// HideUILoading With No Argument
			if (luaArgc == 1)
			{
				Client.GameFSM.PreloadPrologueAid XXX = (Client.GameFSM.PreloadPrologueAid)Lua.LuaManager.GetNetObject(L, 1);
				// Hides the loading screen on its own, so script decides when it goes away.
				XXX.HideUILoading();
				return 0;
			}
			LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: Client.GameFSM.PreloadPrologueAid.HideUILoading, argc = " + luaArgc);
			return 0;
		}
		// Lua: PreloadPrologueAid XXX ->Kill(PreloadPrologueAid XXX)
		[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int Kill(System.IntPtr L)
		{
			int luaArgc = LuaInterface.LuaDLL.lua_gettop(L);
			// Kill With No Argument
			if (luaArgc == 1)
			{
				Client.GameFSM.PreloadPrologueAid XXX = (Client.GameFSM.PreloadPrologueAid)Lua.LuaManager.GetNetObject(L, 1);
				// Kill and Clear are separate entries, so script can call each one by itself.
				XXX.Kill();
				return 0;
			}
			LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: Client.GameFSM.PreloadPrologueAid.Kill, argc = " + luaArgc);
			return 0;
		}
		// Lua: PreloadPrologueAid XXX ->StartProload(PreloadPrologueAid XXX)
		[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int StartProload(System.IntPtr L)
		{
			int luaArgc = LuaInterface.LuaDLL.lua_gettop(L);
			// StartProload With No Argument
			if (luaArgc == 1)
			{
				Client.GameFSM.PreloadPrologueAid XXX = (Client.GameFSM.PreloadPrologueAid)Lua.LuaManager.GetNetObject(L, 1);
				// Starts the preload of the stages added so far. IsLoaded is the field script
				// polls for the result.
				XXX.StartProload();
				return 0;
			}
			LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: Client.GameFSM.PreloadPrologueAid.StartProload, argc = " + luaArgc);
			return 0;
		}

		#endregion

		#region Lua Fields
		// Lua: System.Boolean  XXX.IsLoaded
		[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int get_IsLoaded(System.IntPtr L)
		{
			// IsLoaded needs an instance in slot 1; reading it through the type raises the error
			// below.
			var LuaObject = Lua.LuaManager.GetLuaObject(L, 1);
			if (LuaObject == null)
			{
				LuaInterface.LuaDLL.luaL_error(L, "static const field require a call from Type");
			}
			Client.GameFSM.PreloadPrologueAid XXX = (Client.GameFSM.PreloadPrologueAid)LuaObject;
			Lua.LuaManager.Push(L, XXX.IsLoaded);
			return 1;
		}
		#endregion
	}
}
