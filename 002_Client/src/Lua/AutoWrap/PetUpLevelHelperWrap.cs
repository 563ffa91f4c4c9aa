/*
 * Binds the static checks of Client.PetUpLevelHelper into Lua under the name
 * Client.PetUpLevelHelper. Register installs the method table on a Lua state. Each callback checks
 * only the argument count, reads the values by stack position, calls the helper and pushes one
 * boolean. A wrong count instead raises a Lua error naming the method and the count.
 */
namespace Lua.AutoWrap
{
    using System;
    using LuaInterface;
    using Lua;
    using UnityEngine;
    using Client;
    public class PetUpLevelHelperWrap 
	{
        public PetUpLevelHelperWrap()
        {
        }
        
		public static void Register(System.IntPtr L) {
			LuaMethod[] functions = new LuaMethod[]{
					new LuaMethod("New",	New),
					new LuaMethod("GetClassType", GetClassType),
					new LuaMethod("CanUpLevel", CanUpLevel),
					new LuaMethod("ShowUpLevelHint", ShowUpLevelHint),
			};
			
			LuaField[] fields = new LuaField[]{
			};
            
			LuaManager.RegisterLib(L, "Client.PetUpLevelHelper", typeof(Client.PetUpLevelHelper), functions,fields, typeof(object));
		}


        
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int New(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

			// Only a call with no arguments constructs an instance; any other count falls through
			// to the error below.
			if (count == 0)
			{
				Client.PetUpLevelHelper obj = new Client.PetUpLevelHelper();
				LuaManager.Push(L,obj);
				return 1;
			}
            
			LuaDLL.luaL_error(L, "invalid arguments to ctor method: Client.PetUpLevelHelper.New" + count);
			return 0;
        }

        
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int GetClassType(IntPtr L)
        {
            LuaManager.Push(L,typeof(Client.PetUpLevelHelper));
            return 1;
        }
        
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int CanUpLevel(IntPtr L)
        {
			   int count = LuaDLL.lua_gettop(L);
			
			// Position 1 must hold a wrapped SinglePetInfo, which is cast directly, and position 2
			// a number converted to int.
			if (count == 2)
			{ 
			    Client.SinglePetInfo arg0 = (Client.SinglePetInfo)LuaManager.GetNetObject(L, 1);
			    System.Int32 arg1 = (System.Int32)LuaManager.GetNumber(L, 2);
			    System.Boolean o = Client.PetUpLevelHelper.CanUpLevel(arg0,arg1);
			    LuaDLL.lua_pushboolean(L, o);
			    return 1;
			} 
			else
			{
			    LuaDLL.luaL_error(L, "invalid arguments to method: Client.PetUpLevelHelper.CanUpLevel" + count);
			    return 0;
			}

        }
        
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int ShowUpLevelHint(IntPtr L)
        {
			   int count = LuaDLL.lua_gettop(L);
			
			if (count == 1)
			{ 
			    // Uses the same direct object cast as CanUpLevel, but with the pet info as the
			    // only argument.
			    Client.SinglePetInfo arg0 = (Client.SinglePetInfo)LuaManager.GetNetObject(L, 1);
			    System.Boolean o = Client.PetUpLevelHelper.ShowUpLevelHint(arg0);
			    LuaDLL.lua_pushboolean(L, o);
			    return 1;
			} 
			else
			{
			    LuaDLL.luaL_error(L, "invalid arguments to method: Client.PetUpLevelHelper.ShowUpLevelHint" + count);
			    return 0;
			}

        }
        
	}
}
