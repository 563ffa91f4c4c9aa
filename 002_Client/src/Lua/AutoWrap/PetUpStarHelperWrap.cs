/*
 * Makes Client.PetUpStarHelper callable from Lua: Register installs New, GetClassType and two
 * static queries under the name Client.PetUpStarHelper. Each query callback checks how many values
 * are on the Lua stack, calls the helper and pushes a single boolean. A mismatched count raises a
 * Lua error with the count appended to the message.
 */
namespace Lua.AutoWrap
{
    using System;
    using LuaInterface;
    using Lua;
    using UnityEngine;
    using Client;
    public class PetUpStarHelperWrap 
	{
        public PetUpStarHelperWrap()
        {
        }
        
		public static void Register(System.IntPtr L) {
			LuaMethod[] functions = new LuaMethod[]{
					new LuaMethod("New",	New),
					new LuaMethod("GetClassType", GetClassType),
					new LuaMethod("IsCompleteStarUnlockStage", IsCompleteStarUnlockStage),
					new LuaMethod("ShowUpStarHint", ShowUpStarHint),
			};
			
			LuaField[] fields = new LuaField[]{
			};
            
			// The field table is empty, so Lua sees no properties on this class, only the four
			// functions.
			LuaManager.RegisterLib(L, "Client.PetUpStarHelper", typeof(Client.PetUpStarHelper), functions,fields, typeof(object));
		}


        
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int New(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				Client.PetUpStarHelper obj = new Client.PetUpStarHelper();
				LuaManager.Push(L,obj);
				return 1;
			}
            
			LuaDLL.luaL_error(L, "invalid arguments to ctor method: Client.PetUpStarHelper.New" + count);
			return 0;
        }

        
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int GetClassType(IntPtr L)
        {
            LuaManager.Push(L,typeof(Client.PetUpStarHelper));
            return 1;
        }
        
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int IsCompleteStarUnlockStage(IntPtr L)
        {
			   int count = LuaDLL.lua_gettop(L);
			
			// Takes no arguments; passing any value, even an explicit nil, makes lua_gettop
			// nonzero and raises the error.
			if (count == 0)
			{ 
			    System.Boolean o = Client.PetUpStarHelper.IsCompleteStarUnlockStage();
			    LuaDLL.lua_pushboolean(L, o);
			    return 1;
			} 
			else
			{
			    LuaDLL.luaL_error(L, "invalid arguments to method: Client.PetUpStarHelper.IsCompleteStarUnlockStage" + count);
			    return 0;
			}

        }
        
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int ShowUpStarHint(IntPtr L)
        {
			   int count = LuaDLL.lua_gettop(L);
			
			if (count == 1)
			{ 
			    // The sole argument is cast straight to SinglePetInfo, so the script must pass a
			    // wrapped pet object.
			    Client.SinglePetInfo arg0 = (Client.SinglePetInfo)LuaManager.GetNetObject(L, 1);
			    System.Boolean o = Client.PetUpStarHelper.ShowUpStarHint(arg0);
			    LuaDLL.lua_pushboolean(L, o);
			    return 1;
			} 
			else
			{
			    LuaDLL.luaL_error(L, "invalid arguments to method: Client.PetUpStarHelper.ShowUpStarHint" + count);
			    return 0;
			}

        }
        
	}
}
