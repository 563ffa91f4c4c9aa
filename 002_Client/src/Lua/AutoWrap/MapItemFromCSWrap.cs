/*
 * Lets Lua scripts build and edit Client.Chat.MapItemFromCS objects under the name
 * "Client.Chat.MapItemFromCS". Register binds a constructor, a type query and eight fields, and
 * every field has both a getter and a setter. Getters read the target object from stack slot 1 and
 * push one value. Setters read the object from slot 1 and the new value from slot 3. Each setter
 * then converts that value to the field's type: Int32 or Int64 for numbers, a bool for isNewGet,
 * an Int32 list for affixes. A missing object in slot 1 raises a Lua error that names the field.
 */
#region Head
using System;
using Lua;

using LanraRel.Bean;
using Client.Chat;
using Client.Character;
#endregion

namespace Lua.AutoWrap
{
    public class MapItemFromCSWrap
	{
		public MapItemFromCSWrap() 
        {
        }

	    public static void Register(IntPtr L) 
	    {
            // Only construction and the type query are callable; everything else about the object
            // is reached through the field table below.
            Lua.LuaMethod[] methods = new Lua.LuaMethod[]{
            new LuaMethod("New", New),
			new LuaMethod("GetClassType", GetClassType),

            };

            // Every entry pairs a getter with a setter, so all eight fields can be assigned from
            // Lua.
            Lua.LuaField[] fields = new Lua.LuaField[]{
			new LuaField("mapId", get_mapId, set_mapId),
			new LuaField("luck", get_luck, set_luck),
			new LuaField("affixes", get_affixes, set_affixes),
			new LuaField("level", get_level, set_level),
			new LuaField("isNewGet", get_isNewGet, set_isNewGet),
			new LuaField("createTimeMS", get_createTimeMS, set_createTimeMS),
			new LuaField("itemId", get_itemId, set_itemId),
			new LuaField("difficulty", get_difficulty, set_difficulty),

            };

            // The last argument, typeof(object), is passed as the base type for the registered
            // library.
            Lua.LuaManager.RegisterLib(L, "Client.Chat.MapItemFromCS", typeof(Client.Chat.MapItemFromCS), methods, fields, typeof(object));
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		static int New(IntPtr L)
        {
            int count = LuaInterface.LuaDLL.lua_gettop(L);
            // The only constructor takes a LanraRel.Bean.MapItem. Calling New with no arguments, or
            // with more than one, raises "No Matched Overload".
            if (count == 1)
			{
				// The argument is cast to LanraRel.Bean.MapItem, so a value of another managed
				// type fails here and never reaches the constructor.
				LanraRel.Bean.MapItem arg0 = (LanraRel.Bean.MapItem)Lua.LuaManager.GetNetObject(L, 1);
				Client.Chat.MapItemFromCS managedResult = new Client.Chat.MapItemFromCS(arg0);
                Lua.LuaManager.Push(L, managedResult);
                return 1;
			}
            else
			{
                LuaInterface.LuaDLL.luaL_error(L, "No Matched Overload" + " < " + count);
                return 0;
			}
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		static int GetClassType(IntPtr L)
        {
            // Pushes the Type object itself, which lets Lua hand the class's type back to managed
            // calls.
            Lua.LuaManager.Push(L, typeof(Client.Chat.MapItemFromCS));
            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		static int get_mapId(IntPtr L)
        {
            // GetLuaObject reads slot 1, where a Lua field read places the object being indexed. A
            // nil there becomes a Lua error naming the field instead of a managed exception.
            Client.Chat.MapItemFromCS obj = (Client.Chat.MapItemFromCS)Lua.LuaManager.GetLuaObject(L, 1);
			if (obj == null) 
			{
				return LuaInterface.LuaDLL.luaL_error(L, "attempt to index mapId on a nil value");
			}
            Lua.LuaManager.Push(L, obj.mapId);
            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		static int set_mapId(IntPtr L)
        {
            // The setters use the same null check as the getters, so assigning a field on nil
            // fails with the same message as reading it.
            Client.Chat.MapItemFromCS obj = (Client.Chat.MapItemFromCS)Lua.LuaManager.GetLuaObject(L, 1);
            if (obj == null)  
			{
				return LuaInterface.LuaDLL.luaL_error(L, "attempt to index mapId on a nil value");
			}
            // The cast to Int32 truncates a fractional Lua number toward zero, so assigning 7.9
            // stores 7.
            obj.mapId = (System.Int32)Lua.LuaManager.GetNumber(L, 3);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		static int get_luck(IntPtr L)
        {
            Client.Chat.MapItemFromCS obj = (Client.Chat.MapItemFromCS)Lua.LuaManager.GetLuaObject(L, 1);
			if (obj == null) 
			{
				return LuaInterface.LuaDLL.luaL_error(L, "attempt to index luck on a nil value");
			}
            Lua.LuaManager.Push(L, obj.luck);
            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		static int set_luck(IntPtr L)
        {
            Client.Chat.MapItemFromCS obj = (Client.Chat.MapItemFromCS)Lua.LuaManager.GetLuaObject(L, 1);
            if (obj == null)  
			{
				return LuaInterface.LuaDLL.luaL_error(L, "attempt to index luck on a nil value");
			}
            // luck follows the same rule: the number in slot 3 is truncated to Int32.
            obj.luck = (System.Int32)Lua.LuaManager.GetNumber(L, 3);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		static int get_affixes(IntPtr L)
        {
            Client.Chat.MapItemFromCS obj = (Client.Chat.MapItemFromCS)Lua.LuaManager.GetLuaObject(L, 1);
			if (obj == null) 
			{
				return LuaInterface.LuaDLL.luaL_error(L, "attempt to index affixes on a nil value");
			}
            Lua.LuaManager.Push(L, obj.affixes);
            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		static int set_affixes(IntPtr L)
        {
            Client.Chat.MapItemFromCS obj = (Client.Chat.MapItemFromCS)Lua.LuaManager.GetLuaObject(L, 1);
            if (obj == null)  
			{
				return LuaInterface.LuaDLL.luaL_error(L, "attempt to index affixes on a nil value");
			}
            // GetList_Int32 turns the Lua value in slot 3 into a list of Int32, and the whole
            // field is replaced rather than edited in place.
            obj.affixes = Lua.LuaManager.GetList_Int32(L, 3);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		static int get_level(IntPtr L)
        {
            Client.Chat.MapItemFromCS obj = (Client.Chat.MapItemFromCS)Lua.LuaManager.GetLuaObject(L, 1);
			if (obj == null) 
			{
				return LuaInterface.LuaDLL.luaL_error(L, "attempt to index level on a nil value");
			}
            Lua.LuaManager.Push(L, obj.level);
            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		static int set_level(IntPtr L)
        {
            Client.Chat.MapItemFromCS obj = (Client.Chat.MapItemFromCS)Lua.LuaManager.GetLuaObject(L, 1);
            if (obj == null)  
			{
				return LuaInterface.LuaDLL.luaL_error(L, "attempt to index level on a nil value");
			}
            // level is stored as Int32 from the number in slot 3, with any fraction dropped.
            obj.level = (System.Int32)Lua.LuaManager.GetNumber(L, 3);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		static int get_isNewGet(IntPtr L)
        {
            Client.Chat.MapItemFromCS obj = (Client.Chat.MapItemFromCS)Lua.LuaManager.GetLuaObject(L, 1);
			if (obj == null) 
			{
				return LuaInterface.LuaDLL.luaL_error(L, "attempt to index isNewGet on a nil value");
			}
            Lua.LuaManager.Push(L, obj.isNewGet);
            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		static int set_isNewGet(IntPtr L)
        {
            Client.Chat.MapItemFromCS obj = (Client.Chat.MapItemFromCS)Lua.LuaManager.GetLuaObject(L, 1);
            if (obj == null)  
			{
				return LuaInterface.LuaDLL.luaL_error(L, "attempt to index isNewGet on a nil value");
			}
            // GetBoolean reads slot 3 as a Lua boolean for isNewGet.
            obj.isNewGet = Lua.LuaManager.GetBoolean(L, 3);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		static int get_createTimeMS(IntPtr L)
        {
            Client.Chat.MapItemFromCS obj = (Client.Chat.MapItemFromCS)Lua.LuaManager.GetLuaObject(L, 1);
			if (obj == null) 
			{
				return LuaInterface.LuaDLL.luaL_error(L, "attempt to index createTimeMS on a nil value");
			}
            Lua.LuaManager.Push(L, obj.createTimeMS);
            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		static int set_createTimeMS(IntPtr L)
        {
            Client.Chat.MapItemFromCS obj = (Client.Chat.MapItemFromCS)Lua.LuaManager.GetLuaObject(L, 1);
            if (obj == null)  
			{
				return LuaInterface.LuaDLL.luaL_error(L, "attempt to index createTimeMS on a nil value");
			}
            // This is the only field cast to Int64, which keeps a millisecond timestamp above the
            // Int32 limit of 2147483647; for example, 1700000000000 fits only in Int64.
            obj.createTimeMS = (System.Int64)Lua.LuaManager.GetNumber(L, 3);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		static int get_itemId(IntPtr L)
        {
            Client.Chat.MapItemFromCS obj = (Client.Chat.MapItemFromCS)Lua.LuaManager.GetLuaObject(L, 1);
			if (obj == null) 
			{
				return LuaInterface.LuaDLL.luaL_error(L, "attempt to index itemId on a nil value");
			}
            Lua.LuaManager.Push(L, obj.itemId);
            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		static int set_itemId(IntPtr L)
        {
            Client.Chat.MapItemFromCS obj = (Client.Chat.MapItemFromCS)Lua.LuaManager.GetLuaObject(L, 1);
            if (obj == null)  
			{
				return LuaInterface.LuaDLL.luaL_error(L, "attempt to index itemId on a nil value");
			}
            // itemId is cast to Int32 like mapId, so values beyond the Int32 range cannot be
            // stored through this setter.
            obj.itemId = (System.Int32)Lua.LuaManager.GetNumber(L, 3);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		static int get_difficulty(IntPtr L)
        {
            Client.Chat.MapItemFromCS obj = (Client.Chat.MapItemFromCS)Lua.LuaManager.GetLuaObject(L, 1);
			if (obj == null) 
			{
				return LuaInterface.LuaDLL.luaL_error(L, "attempt to index difficulty on a nil value");
			}
            Lua.LuaManager.Push(L, obj.difficulty);
            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		static int set_difficulty(IntPtr L)
        {
            Client.Chat.MapItemFromCS obj = (Client.Chat.MapItemFromCS)Lua.LuaManager.GetLuaObject(L, 1);
            if (obj == null)  
			{
				return LuaInterface.LuaDLL.luaL_error(L, "attempt to index difficulty on a nil value");
			}
            // difficulty is truncated to Int32 from the number in slot 3, the same way as the
            // other integer setters.
            obj.difficulty = (System.Int32)Lua.LuaManager.GetNumber(L, 3);
            return 0;
        }
	}
}
