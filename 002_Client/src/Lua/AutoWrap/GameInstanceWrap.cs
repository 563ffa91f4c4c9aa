/*
 * Exposes static members of Client.GameInstance to Lua. Register builds a table of name/callback
 * pairs and hands it to LuaManager.RegisterLib under the name Client.GameInstance, with no fields.
 * Each forwarding callback first reads its argument count with lua_gettop. On an exact match it
 * converts stack slots to C# values, calls the GameInstance method of the same name and pushes any
 * result; on a mismatch it raises a Lua error whose text ends with the count received. The
 * callbacks hold no state of their own: data moves only through the Lua stack and GameInstance.
 */
namespace Lua.AutoWrap
{
	/// <summary>
	/// Instances carry no data; the static Register method and callbacks do all the work.
	/// </summary>
	public class GameInstanceWrap
	{
		public GameInstanceWrap()
		{
			ObfuscationRuntime.Bootstrap.Initialize();
		}

		/// <summary>
		/// Call this with a live Lua state before any Lua code refers to Client.GameInstance. Each
		/// entry pairs a name fetched from the string table with the static callback Lua will
		/// invoke under that name.
		/// </summary>
		public static void Register(global::System.IntPtr L)
		{
			// The declared size must equal the number of initializers, and the compiler rejects a
			// mismatch, so adding a binding means raising 16 as well.
			global::Lua.LuaMethod[] array = new global::Lua.LuaMethod[16]
			{
				new global::Lua.LuaMethod(ObfuscatedStrings.StringTable.Get(157220), New),
				new global::Lua.LuaMethod(ObfuscatedStrings.StringTable.Get(157230), GetClassType),
				new global::Lua.LuaMethod(ObfuscatedStrings.StringTable.Get(389168), AddLoadingStateWebNode),
				new global::Lua.LuaMethod(ObfuscatedStrings.StringTable.Get(389216), AddLoadingStateWebNodeList),
				new global::Lua.LuaMethod(ObfuscatedStrings.StringTable.Get(389272), ExecuteGMCommand),
				new global::Lua.LuaMethod(ObfuscatedStrings.StringTable.Get(389308), FinishedOutsideMainCity),
				new global::Lua.LuaMethod(ObfuscatedStrings.StringTable.Get(389358), GetUnlockedSkillInfo),
				new global::Lua.LuaMethod(ObfuscatedStrings.StringTable.Get(389402), HasUnequipedMajorSkillCore),
				new global::Lua.LuaMethod(ObfuscatedStrings.StringTable.Get(389458), HasUnequipedSkillCore),
				new global::Lua.LuaMethod(ObfuscatedStrings.StringTable.Get(389504), IsIOSAudit),
				new global::Lua.LuaMethod(ObfuscatedStrings.StringTable.Get(389528), IsOutSideMainCity),
				new global::Lua.LuaMethod(ObfuscatedStrings.StringTable.Get(389566), NotifyDepositingFinished),
				new global::Lua.LuaMethod(ObfuscatedStrings.StringTable.Get(389618), NotifyDepositingStarted),
				new global::Lua.LuaMethod(ObfuscatedStrings.StringTable.Get(389668), RequestEnterBattle),
				new global::Lua.LuaMethod(ObfuscatedStrings.StringTable.Get(389708), SetInGameSubStateType),
				new global::Lua.LuaMethod(ObfuscatedStrings.StringTable.Get(389754), UpdateCurrentStageType)
			};
			// The empty field array means GameInstance exposes no fields or properties through
			// this binding, only the methods above.
			global::Lua.LuaField[] fields = new global::Lua.LuaField[0];
			// The string here is the name Lua scripts use, and it matches the full name of the C#
			// type being bound.
			global::Lua.LuaManager.RegisterLib(L, "Client.GameInstance", typeof(global::Client.GameInstance), array, fields, typeof(object));
		}

		/// <summary>
		/// The attribute lets native Lua call this static method on ahead-of-time compiled
		/// platforms. Every callback in this class carries it, and a new callback needs it too.
		/// </summary>
		[global::LuaInterface.MonoPInvokeCallback(typeof(global::LuaInterface.LuaCSFunction))]
		private static int New(global::System.IntPtr L)
		{
			// Construction is always refused, so Lua can reach GameInstance only through its
			// static members.
			global::LuaInterface.LuaDLL.luaL_error(L, ObfuscatedStrings.StringTable.Get(389802));
			return 0;
		}

		[global::LuaInterface.MonoPInvokeCallback(typeof(global::LuaInterface.LuaCSFunction))]
		private static int GetClassType(global::System.IntPtr L)
		{
			global::Lua.LuaManager.Push(L, typeof(global::Client.GameInstance));
			// Returning 1 tells Lua that one value, the Type object just pushed, is the result.
			return 1;
		}

		[global::LuaInterface.MonoPInvokeCallback(typeof(global::LuaInterface.LuaCSFunction))]
		private static int AddLoadingStateWebNode(global::System.IntPtr L)
		{
			// At entry the stack holds only the call's arguments, so its top index equals the
			// argument count.
			int num = global::LuaInterface.LuaDLL.lua_gettop(L);
			if (num == 1)
			{
				// If slot 1 holds an object that is not an IWebNode, the explicit cast throws
				// InvalidCastException.
				global::Unique.Web.IWebNode node = (global::Unique.Web.IWebNode)global::Lua.LuaManager.GetNetObject(L, 1);
				global::Client.GameInstance.AddLoadingStateWebNode(node);
				// Returning 0 tells Lua that this call produces no results.
				return 0;
			}
			// The error text ends with the count actually received, so a call made with two
			// arguments appends 2.
			global::LuaInterface.LuaDLL.luaL_error(L, ObfuscatedStrings.StringTable.Get(389930) + num);
			return 0;
		}

		[global::LuaInterface.MonoPInvokeCallback(typeof(global::LuaInterface.LuaCSFunction))]
		private static int AddLoadingStateWebNodeList(global::System.IntPtr L)
		{
			int num = global::LuaInterface.LuaDLL.lua_gettop(L);
			if (num == 1)
			{
				// The explicit cast throws InvalidCastException if slot 1 holds anything other
				// than a WebNodePreloader.
				global::Unique.Web.WebNodePreloader preloader = (global::Unique.Web.WebNodePreloader)global::Lua.LuaManager.GetNetObject(L, 1);
				global::Client.GameInstance.AddLoadingStateWebNodeList(preloader);
				return 0;
			}
			global::LuaInterface.LuaDLL.luaL_error(L, ObfuscatedStrings.StringTable.Get(390078) + num);
			return 0;
		}

		[global::LuaInterface.MonoPInvokeCallback(typeof(global::LuaInterface.LuaCSFunction))]
		private static int ExecuteGMCommand(global::System.IntPtr L)
		{
			int num = global::LuaInterface.LuaDLL.lua_gettop(L);
			if (num == 1)
			{
				string command = global::Lua.LuaManager.GetString(L, 1);
				global::Client.GameInstance.ExecuteGMCommand(command);
				return 0;
			}
			global::LuaInterface.LuaDLL.luaL_error(L, ObfuscatedStrings.StringTable.Get(390234) + num);
			return 0;
		}

		[global::LuaInterface.MonoPInvokeCallback(typeof(global::LuaInterface.LuaCSFunction))]
		private static int FinishedOutsideMainCity(global::System.IntPtr L)
		{
			int num = global::LuaInterface.LuaDLL.lua_gettop(L);
			// An explicit nil still occupies a stack slot, so calling this with nil gives a count
			// of 1 and raises the error.
			if (num == 0)
			{
				global::Client.GameInstance.FinishedOutsideMainCity();
				return 0;
			}
			global::LuaInterface.LuaDLL.luaL_error(L, ObfuscatedStrings.StringTable.Get(390370) + num);
			return 0;
		}

		[global::LuaInterface.MonoPInvokeCallback(typeof(global::LuaInterface.LuaCSFunction))]
		private static int GetUnlockedSkillInfo(global::System.IntPtr L)
		{
			int num = global::LuaInterface.LuaDLL.lua_gettop(L);
			if (num == 2)
			{
				// Slot 1 maps to arg_index and slot 2 to slot. The int casts drop any fraction
				// toward zero, so 3.9 arrives as 3 and -1.5 as -1.
				int arg_index = (int)global::Lua.LuaManager.GetNumber(L, 1);
				int slot = (int)global::Lua.LuaManager.GetNumber(L, 2);
				global::Client.UnlockedSkillDisplayInfo o = global::Client.GameInstance.GetUnlockedSkillInfo(arg_index, slot);
				global::Lua.LuaManager.Push(L, o);
				// One result, the pushed UnlockedSkillDisplayInfo, goes back to Lua.
				return 1;
			}
			global::LuaInterface.LuaDLL.luaL_error(L, ObfuscatedStrings.StringTable.Get(390520) + num);
			return 0;
		}

		[global::LuaInterface.MonoPInvokeCallback(typeof(global::LuaInterface.LuaCSFunction))]
		private static int HasUnequipedMajorSkillCore(global::System.IntPtr L)
		{
			int num = global::LuaInterface.LuaDLL.lua_gettop(L);
			if (num == 0)
			{
				bool b = global::Client.GameInstance.HasUnequipedMajorSkillCore();
				// The C# bool becomes a Lua boolean, and the return of 1 reports that single
				// result.
				global::LuaInterface.LuaDLL.lua_pushboolean(L, b);
				return 1;
			}
			global::LuaInterface.LuaDLL.luaL_error(L, ObfuscatedStrings.StringTable.Get(390664) + num);
			return 0;
		}

		[global::LuaInterface.MonoPInvokeCallback(typeof(global::LuaInterface.LuaCSFunction))]
		private static int HasUnequipedSkillCore(global::System.IntPtr L)
		{
			int num = global::LuaInterface.LuaDLL.lua_gettop(L);
			if (num == 0)
			{
				bool b = global::Client.GameInstance.HasUnequipedSkillCore();
				global::LuaInterface.LuaDLL.lua_pushboolean(L, b);
				return 1;
			}
			global::LuaInterface.LuaDLL.luaL_error(L, ObfuscatedStrings.StringTable.Get(390820) + num);
			return 0;
		}

		[global::LuaInterface.MonoPInvokeCallback(typeof(global::LuaInterface.LuaCSFunction))]
		private static int IsIOSAudit(global::System.IntPtr L)
		{
			int num = global::LuaInterface.LuaDLL.lua_gettop(L);
			if (num == 0)
			{
				bool b = global::Client.GameInstance.IsIOSAudit();
				global::LuaInterface.LuaDLL.lua_pushboolean(L, b);
				return 1;
			}
			global::LuaInterface.LuaDLL.luaL_error(L, ObfuscatedStrings.StringTable.Get(390966) + num);
			return 0;
		}

		[global::LuaInterface.MonoPInvokeCallback(typeof(global::LuaInterface.LuaCSFunction))]
		private static int IsOutSideMainCity(global::System.IntPtr L)
		{
			int num = global::LuaInterface.LuaDLL.lua_gettop(L);
			if (num == 0)
			{
				bool b = global::Client.GameInstance.IsOutSideMainCity();
				global::LuaInterface.LuaDLL.lua_pushboolean(L, b);
				return 1;
			}
			global::LuaInterface.LuaDLL.luaL_error(L, ObfuscatedStrings.StringTable.Get(391090) + num);
			return 0;
		}

		[global::LuaInterface.MonoPInvokeCallback(typeof(global::LuaInterface.LuaCSFunction))]
		private static int NotifyDepositingFinished(global::System.IntPtr L)
		{
			int num = global::LuaInterface.LuaDLL.lua_gettop(L);
			if (num == 0)
			{
				global::Client.GameInstance.NotifyDepositingFinished();
				return 0;
			}
			global::LuaInterface.LuaDLL.luaL_error(L, ObfuscatedStrings.StringTable.Get(391228) + num);
			return 0;
		}

		[global::LuaInterface.MonoPInvokeCallback(typeof(global::LuaInterface.LuaCSFunction))]
		private static int NotifyDepositingStarted(global::System.IntPtr L)
		{
			int num = global::LuaInterface.LuaDLL.lua_gettop(L);
			if (num == 0)
			{
				global::Client.GameInstance.NotifyDepositingStarted();
				return 0;
			}
			global::LuaInterface.LuaDLL.luaL_error(L, ObfuscatedStrings.StringTable.Get(391380) + num);
			return 0;
		}

		[global::LuaInterface.MonoPInvokeCallback(typeof(global::LuaInterface.LuaCSFunction))]
		private static int RequestEnterBattle(global::System.IntPtr L)
		{
			int num = global::LuaInterface.LuaDLL.lua_gettop(L);
			if (num == 2)
			{
				// Argument order matters: the first Lua argument is the battle id and the second
				// is the type. Both are truncated to int.
				int battleId = (int)global::Lua.LuaManager.GetNumber(L, 1);
				int type = (int)global::Lua.LuaManager.GetNumber(L, 2);
				global::Client.GameInstance.RequestEnterBattle(battleId, type);
				return 0;
			}
			global::LuaInterface.LuaDLL.luaL_error(L, ObfuscatedStrings.StringTable.Get(391530) + num);
			return 0;
		}

		[global::LuaInterface.MonoPInvokeCallback(typeof(global::LuaInterface.LuaCSFunction))]
		private static int SetInGameSubStateType(global::System.IntPtr L)
		{
			int num = global::LuaInterface.LuaDLL.lua_gettop(L);
			if (num == 1)
			{
				// Any fractional part is dropped before the value reaches SetInGameSubStateType.
				int type = (int)global::Lua.LuaManager.GetNumber(L, 1);
				global::Client.GameInstance.SetInGameSubStateType(type);
				return 0;
			}
			global::LuaInterface.LuaDLL.luaL_error(L, ObfuscatedStrings.StringTable.Get(391670) + num);
			return 0;
		}

		[global::LuaInterface.MonoPInvokeCallback(typeof(global::LuaInterface.LuaCSFunction))]
		private static int UpdateCurrentStageType(global::System.IntPtr L)
		{
			int num = global::LuaInterface.LuaDLL.lua_gettop(L);
			if (num == 1)
			{
				// Any fractional part is dropped before the value reaches UpdateCurrentStageType.
				int type = (int)global::Lua.LuaManager.GetNumber(L, 1);
				global::Client.GameInstance.UpdateCurrentStageType(type);
				return 0;
			}
			global::LuaInterface.LuaDLL.luaL_error(L, ObfuscatedStrings.StringTable.Get(391816) + num);
			return 0;
		}
	}
}
