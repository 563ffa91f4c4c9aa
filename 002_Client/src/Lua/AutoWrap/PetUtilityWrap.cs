/*
 * Gives Lua access to Client.PetUtility through one static query that returns pets and one count
 * field, registered under Client.PetUtility. Scripts cannot create instances, because New raises
 * an error on every call.
 */
namespace Lua.AutoWrap
{
    using System;
    using LuaInterface;
    using Lua;
    using UnityEngine;
    using Client;
    public class PetUtilityWrap 
	{
        public PetUtilityWrap()
        {
        }
        
		public static void Register(System.IntPtr L) {
			LuaMethod[] functions = new LuaMethod[]{
					new LuaMethod("New",	New),
					new LuaMethod("GetClassType", GetClassType),
					new LuaMethod("GetHostHighestPowerPets", GetHostHighestPowerPets),
			};
			
			// A getter is supplied but the setter slot is null, so Lua gets only read access to
			// PlayerPetMaxCount.
			LuaField[] fields = new LuaField[]{
					new LuaField("PlayerPetMaxCount", get_PlayerPetMaxCount, null),
			};
            
			LuaManager.RegisterLib(L, "Client.PetUtility", typeof(Client.PetUtility), functions,fields, typeof(object));
		}


        
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int New(IntPtr L)
        {
			LuaDLL.luaL_error(L, "Client.PetUtility class does not have a constructor function");
			return 0;
        }

        
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int GetClassType(IntPtr L)
        {
            LuaManager.Push(L,typeof(Client.PetUtility));
            return 1;
        }
        
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int GetHostHighestPowerPets(IntPtr L)
        {
			   int count = LuaDLL.lua_gettop(L);
			
			if (count == 1)
			{ 
			    // The number at position 1 is converted to int, and the returned list is pushed as
			    // a single Lua value through the generic SinglePetInfo overload.
			    System.Int32 arg0 = (System.Int32)LuaManager.GetNumber(L, 1);
			    System.Collections.Generic.List<Client.SinglePetInfo> o = Client.PetUtility.GetHostHighestPowerPets(arg0);
			    LuaManager.Push<Client.SinglePetInfo>(L, o);
			    return 1;
			} 
			else
			{
			    LuaDLL.luaL_error(L, "invalid arguments to method: Client.PetUtility.GetHostHighestPowerPets" + count);
			    return 0;
			}

        }
        
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_PlayerPetMaxCount(IntPtr L)
        {
			// Runs on each field read, so the value is fetched from PetUtility at access time
			// rather than captured at registration.
			LuaManager.Push(L, Client.PetUtility.PlayerPetMaxCount);
			return 1;
		}
        
	}
}
