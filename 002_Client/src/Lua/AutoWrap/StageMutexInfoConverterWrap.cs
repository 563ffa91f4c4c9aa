/*
 * Exposes Client.StageMutexInfoConverter to Lua. Register binds a constructor, a type query and
 * get/set pairs for stageID and removedGroups. Each callback reads its arguments from the Lua
 * stack of L and returns how many values it pushed. The accessors take the object from stack slot
 * 1 and raise a Lua error when that slot yields null. The setters read the new value from slot 3,
 * where a Lua field assignment places it.
 */
using LuaInterface;
using System;
using Lua;

namespace Lua.AutoWrap
{
	public class StageMutexInfoConverterWrap
	{
		public StageMutexInfoConverterWrap()
		{
			
		}

		public static void Register(IntPtr L)
		{
			LuaMethod[] reg = new LuaMethod[]
			{
				new LuaMethod(Client.StageMutexInfoConverter.StageMutexInfoConverter_Ctor_00, New),
				new LuaMethod(LuaConst.GetClassType, GetClassType),
			};

			LuaField[] fields = new LuaField[]
			{
				new LuaField(Client.StageMutexInfoConverter.StageMutexInfoConverter_stageID, get_stageID, set_stageID),
				new LuaField(Client.StageMutexInfoConverter.StageMutexInfoConverter_removedGroups, get_removedGroups, set_removedGroups),
			};

			// The method and field tables are registered with typeof(System.Object) passed as the
			// last argument.
			LuaManager.RegisterLib(L, "Client.StageMutexInfoConverter", typeof(Client.StageMutexInfoConverter), reg, fields, typeof(System.Object));
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int New(IntPtr L)
		{
		    int count = LuaDLL.lua_gettop(L);

            // Only the no-argument form builds an object. Any other count, for example 2, reaches
            // the error below with the count appended to its message.
            if (count == 0)
			{
				Client.StageMutexInfoConverter obj = new Client.StageMutexInfoConverter();
				LuaManager.Push(L,obj);
				return 1;
			}
            
			LuaDLL.luaL_error(L, Client.StageMutexInfoConverter.StageMutexInfoConverter_Error_0 + count);
			return 0;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int GetClassType(IntPtr L)
		{
			LuaManager.Push(L, typeof(Client.StageMutexInfoConverter));
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int get_stageID(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, Client.StageMutexInfoConverter.StageMutexInfoConverter_Error_9);
			}

			Client.StageMutexInfoConverter ret = (Client.StageMutexInfoConverter)o;
			LuaManager.Push(L,ret.stageID);
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int set_stageID(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, Client.StageMutexInfoConverter.StageMutexInfoConverter_Error_10);
			}

			Client.StageMutexInfoConverter obj = (Client.StageMutexInfoConverter)o;
			// The Lua number is cast to int, so a fractional value such as 3.7 is stored as 3.
			obj.stageID = (int)LuaManager.GetNumber(L, 3);
			return 0;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int get_removedGroups(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, Client.StageMutexInfoConverter.StageMutexInfoConverter_Error_11);
			}

			Client.StageMutexInfoConverter ret = (Client.StageMutexInfoConverter)o;
			LuaManager.Push(L,ret.removedGroups);
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int set_removedGroups(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, Client.StageMutexInfoConverter.StageMutexInfoConverter_Error_12);
			}

			Client.StageMutexInfoConverter obj = (Client.StageMutexInfoConverter)o;
			// Slot 3 is read as a list of Int32 that replaces the field's current list.
			obj.removedGroups = LuaManager.GetList_Int32(L, 3);
			return 0;
		}
	}
}
