/*
 * Makes Client.PetStatUtility callable from Lua. Register builds a table of static callbacks and
 * passes it to LuaManager.RegisterLib under the name Client.PetStatUtility, after which Lua calls
 * reach New, GetClassType, GetPetBaseData and IsRating. New, GetPetBaseData and IsRating read
 * their arguments from the Lua stack and pick a C# call by how many arguments arrived. They push
 * the result back and return the number of values pushed. An argument count they don't handle
 * raises a Lua error instead.
 */
namespace Lua.AutoWrap
{
	using System;
		using LuaInterface;
		
	public class PetStatUtilityWrap
	{
			public PetStatUtilityWrap()
			{
			}
			
			public static void Register(IntPtr L)
			{
				// Each string is the name Lua scripts call, and the delegate beside it is the C#
				// callback that name reaches, so renaming one side doesn't rename the other.
				LuaMethod[] staticMethods = new LuaMethod[]{
						new LuaMethod("New", New),
						new LuaMethod("GetClassType", GetClassType),	
						new LuaMethod("GetPetBaseData", GetPetBaseData),
						new LuaMethod("IsRating", IsRating),
						
				};

				// Empty, so the class exposes only the static methods above and no fields.
				LuaField[] fileds = new LuaField[]{
					
				};
				
				// The string is the name scripts reach the class by, and the Type ties the
				// registration to the C# class being wrapped.
				LuaManager.RegisterLib(L, "Client.PetStatUtility", typeof(Client.PetStatUtility), staticMethods, fileds, typeof(System.Object));
			}
		
			/// <summary>
			/// Marks the method as a callback that native Lua code can invoke through reverse
			/// P/Invoke, which ahead-of-time compiled platforms need for static callbacks like this
			/// one.
			/// </summary>
			[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
			static int New(IntPtr L)
			{
				int count = LuaDLL.lua_gettop(L);
		
				if (count == 0)
				{
					Client.PetStatUtility obj = new Client.PetStatUtility();
					LuaManager.Push(L, obj);
					return 1;
				}
		
				// Any count but zero ends here, and the count is appended with no separator, so a
				// call with two arguments gives a message ending in New2.
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.PetStatUtility.New" + count);
				// luaL_error raises a Lua error; this return only meets C#'s rule that every path
				// returns a value.
				return 0;
			}
		
			[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
			static int GetClassType(IntPtr L)
			{
				// Reads nothing from the stack, so any arguments passed are ignored, and it always
				// pushes exactly one value.
				LuaManager.Push(L, typeof(Client.PetStatUtility));
				return 1;
			}

			[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
			static int GetPetBaseData(IntPtr L)
			{
				int count = LuaDLL.lua_gettop(L);
		
				if (count == 1)
				{
					Client.SinglePetInfo _petInfo = (Client.SinglePetInfo)LuaManager.GetNetObject(L, 1);
					// Missing trailing arguments become null: one argument nulls both the player
					// and team info, two arguments null only the team info, so callers must supply
					// them left to right.
					Client.PetBaseData cs_result0 = Client.PetStatUtility.GetPetBaseData(_petInfo, null, null);
					LuaManager.Push(L, cs_result0);
					return 1;
				}
				else if (count == 2)
				{
					Client.SinglePetInfo _petInfo = (Client.SinglePetInfo)LuaManager.GetNetObject(L, 1);
					Client.PlayerInfo _playerInfo = (Client.PlayerInfo)LuaManager.GetNetObject(L, 2);
					Client.PetBaseData cs_result0 = Client.PetStatUtility.GetPetBaseData(_petInfo,_playerInfo, null);
					LuaManager.Push(L, cs_result0);
					return 1;
				}
				else if (count == 3)
				{
					Client.SinglePetInfo _petInfo = (Client.SinglePetInfo)LuaManager.GetNetObject(L, 1);
					Client.PlayerInfo _playerInfo = (Client.PlayerInfo)LuaManager.GetNetObject(L, 2);
					Client.PetTeamInfo _petTeamInfo = (Client.PetTeamInfo)LuaManager.GetNetObject(L, 3);
					Client.PetBaseData cs_result0 = Client.PetStatUtility.GetPetBaseData(_petInfo,_playerInfo,_petTeamInfo);
					LuaManager.Push(L, cs_result0);
					return 1;
				}
				else if (count == 4)
				{
					// Four arguments select a different overload that takes plain numbers rather
					// than objects, so a four-argument Lua call must pass numbers in the order id,
					// level, quality, star.
					System.Int32 _petId = (int)LuaManager.GetNumber(L, 1);
					System.Int32 _petLv = (int)LuaManager.GetNumber(L, 2);
					System.Int32 _petQuality = (int)LuaManager.GetNumber(L, 3);
					System.Int32 _petStar = (int)LuaManager.GetNumber(L, 4);
					Client.PetBaseData cs_result0 = Client.PetStatUtility.GetPetBaseData(_petId,_petLv,_petQuality,_petStar);
					LuaManager.Push(L, cs_result0);
					return 1;
				}
				
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.PetStatUtility.GetPetBaseData" + count);
				return 0;
			}
			
			[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
			static int IsRating(IntPtr L)
			{
				int count = LuaDLL.lua_gettop(L);
				
				if (count == 1)
				{
					// The number goes through int into the enum, and C# enum casts don't check
					// membership, so an integer such as 999 reaches IsRating unchanged.
					Client.EquipStatType _statType = (Client.EquipStatType)(int)LuaManager.GetNumber(L, 1);
					System.Boolean o = Client.PetStatUtility.IsRating(_statType);
					LuaDLL.lua_pushboolean(L, o);
					return 1;
				}
				
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.PetStatUtility.IsRating" + count);
				return 0;
			}
	}
}
