/*
 * Exposes three static helpers of EquipEnhanceDelegate to Lua as the library
 * "Client.LuaDelegate.EquipEnhanceDelegate". Each callback checks the argument count, converts
 * stack values to the C# parameter types and calls the helper. Register must be called on a Lua
 * state before scripts can use these names.
 */
using LuaInterface;
using System;
using Lua;
using Client.Character;
using Client;

using Client.LuaDelegate;
namespace Lua.AutoWrap {
	public class EquipEnhanceDelegateWrap {
		public EquipEnhanceDelegateWrap ()
		{
		}

		/// <summary>
		/// Registers with System.Object as the base type and with no fields, so only these methods
		/// appear on the Lua side.
		/// </summary>
		public static void Register (IntPtr L)
		{
			LuaMethod[] regs = new LuaMethod[]{
				new LuaMethod ("New", New),
				new LuaMethod ("GetClassType", GetClassType),
				new LuaMethod ("CreateEquipEnhancePassiveSkill", CreateEquipEnhancePassiveSkill),
				new LuaMethod ("GetLocationEquipName", GetLocationEquipName),
				new LuaMethod ("IsLocationEquipped", IsLocationEquipped),
			};

			LuaField[] fields = new LuaField[]{
			};

            LuaManager.RegisterLib(L, "Client.LuaDelegate.EquipEnhanceDelegate", typeof(Client.LuaDelegate.EquipEnhanceDelegate), regs, fields, typeof(System.Object));
        }

		/// <summary>
		/// Blocks construction from Lua, because the helpers are static and need no instance.
		/// </summary>
		[MonoPInvokeCallback(typeof (LuaCSFunction))]
		static int New(IntPtr L)
		{
			LuaDLL.luaL_error(L, "Client.LuaDelegate.EquipEnhanceDelegate class does not have a constructor function");
			return 0;
		}

		/// <summary>
		/// Lets scripts obtain the EquipEnhanceDelegate Type object itself.
		/// </summary>
		[MonoPInvokeCallback(typeof (LuaCSFunction))]
		static int GetClassType(IntPtr L)
		{
			LuaManager.Push(L, typeof(Client.LuaDelegate.EquipEnhanceDelegate));
			return 1;
		}

		/// <summary>
		/// 'public static void Client.LuaDelegate.EquipEnhanceDelegate.CreateEquipEnhancePassiveSkill(Client.Character.Character character, int type, float param)'
		/// </summary>
		[MonoPInvokeCallback(typeof (LuaCSFunction))]
		static int CreateEquipEnhancePassiveSkill(IntPtr L)
		{
			// Takes a character, an int type and a float parameter. The int cast drops any
			// fraction of the second Lua number, while the third keeps its fraction as a float.
			int count = LuaDLL.lua_gettop(L);

			if (count == 3) {
				Client.Character.Character arg0 = (Client.Character.Character)LuaManager.GetNetObject(L, 1);
				int arg1 = (int)LuaManager.GetNumber(L, 2);
				float arg2 = (float)LuaManager.GetNumber(L, 3);
				Client.LuaDelegate.EquipEnhanceDelegate.CreateEquipEnhancePassiveSkill(arg0, arg1, arg2);
				// The helper returns void, so nothing is pushed and the result count is 0.
				return 0;
			} else {
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.LuaDelegate.EquipEnhanceDelegate.CreateEquipEnhancePassiveSkill" + count);
			}
			
			return 0;
		}

		/// <summary>
		/// 'public static string Client.LuaDelegate.EquipEnhanceDelegate.GetLocationEquipName(Player player, int location)'
		/// </summary>
		[MonoPInvokeCallback(typeof (LuaCSFunction))]
		static int GetLocationEquipName(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			// Argument 1 must be a Player object and argument 2 a location number, which is
			// truncated to int. The returned name is pushed as a Lua string.
			if (count == 2) {
				Player arg0 = (Player)LuaManager.GetNetObject(L, 1);
				int arg1 = (int)LuaManager.GetNumber(L, 2);
				string ret = Client.LuaDelegate.EquipEnhanceDelegate.GetLocationEquipName(arg0, arg1);
				
				LuaDLL.lua_pushstring(L, ret);
				
				return 1;
			} else {
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.LuaDelegate.EquipEnhanceDelegate.GetLocationEquipName" + count);
			}
			
			return 0;
		}

		/// <summary>
		/// 'public static bool Client.LuaDelegate.EquipEnhanceDelegate.IsLocationEquipped(Player player, int location)'
		/// </summary>
		[MonoPInvokeCallback(typeof (LuaCSFunction))]
		static int IsLocationEquipped(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			// Same arguments as GetLocationEquipName, but the result is pushed as a Lua boolean.
			if (count == 2) {
				Player arg0 = (Player)LuaManager.GetNetObject(L, 1);
				int arg1 = (int)LuaManager.GetNumber(L, 2);
				bool ret = Client.LuaDelegate.EquipEnhanceDelegate.IsLocationEquipped(arg0, arg1);
				
				LuaDLL.lua_pushboolean(L, ret);
				
				return 1;
			} else {
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.LuaDelegate.EquipEnhanceDelegate.IsLocationEquipped" + count);
			}
			
			return 0;
		}
	}
}
