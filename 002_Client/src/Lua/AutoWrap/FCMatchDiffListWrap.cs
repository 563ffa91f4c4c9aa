/*
 * Gives Lua access to Client.BattleFSM.FCMatchDiffList: Register binds New, GetClassType,
 * GetAttrDiff and GetSkillLevelDiff plus four fields. The lowercase attrList and skillLevelList
 * fields can be read and replaced, while AttrCount and SkillLevelList are read-only because their
 * setter slot is null. The two lookup methods take the list object in slot 1 and one integer in
 * slot 2, call into C# and push back the FCMatchDiff they return.
 */
using System;
using Lua;
using Client.BattleFSM;

namespace Lua.AutoWrap
{
	public class FCMatchDiffListWrap
	{
		public FCMatchDiffListWrap() { }

		public static void Register(IntPtr L)
		{
		    LuaMethod[] memberArray = new LuaMethod[] { 
				new LuaMethod("New", new LuaInterface.LuaCSFunction(New)),
		        new LuaMethod("GetClassType", new LuaInterface.LuaCSFunction(GetClassType)),
				new LuaMethod("GetAttrDiff", new LuaInterface.LuaCSFunction(GetAttrDiff)),
				new LuaMethod("GetSkillLevelDiff", new LuaInterface.LuaCSFunction(GetSkillLevelDiff))		};

		    LuaField[] fieldArray = new LuaField[]
		    { 
				new LuaField("attrList", new LuaInterface.LuaCSFunction(get_attrList), new LuaInterface.LuaCSFunction(set_attrList)),
				new LuaField("skillLevelList", new LuaInterface.LuaCSFunction(get_skillLevelList), new LuaInterface.LuaCSFunction(set_skillLevelList)),
				new LuaField("AttrCount", new LuaInterface.LuaCSFunction(get_AttrCount), null),
				new LuaField("SkillLevelList", new LuaInterface.LuaCSFunction(get_SkillLevelList), null)		};
		    LuaManager.RegisterLib(L, "Client.BattleFSM.FCMatchDiffList", typeof(FCMatchDiffList), memberArray, fieldArray, typeof(object));
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		private static int New(IntPtr L)
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				FCMatchDiffList obj = new FCMatchDiffList();
				LuaManager.Push(L, obj);
				return 1;
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: Client.BattleFSM.FCMatchDiffList.New, count:" + count);
				return 0;
			}
		}

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int GetClassType(IntPtr L)
        {
            LuaManager.Push(L, typeof(FCMatchDiffList));
            return 1;
        }

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		private static int GetAttrDiff(IntPtr L)
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			
			// A count of 2 means the receiver plus one integer argument. The Lua number is cast to
			// Int32 and passed to GetAttrDiff, and its FCMatchDiff result is pushed as the single
			// return value; for example, list:GetAttrDiff(0) calls GetAttrDiff(0).
			if (count == 2)
			{
				FCMatchDiffList obj = (FCMatchDiffList)LuaManager.GetNetObject(L, 1);
				System.Int32 arg0 = (System.Int32)LuaManager.GetNumber(L, 2);
				FCMatchDiff o = obj.GetAttrDiff(arg0);
				LuaManager.Push(L, o);
				return 1;
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: Client.BattleFSM.FCMatchDiffList.GetAttrDiff, count:" + count);
				return 0;
			}
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		private static int GetSkillLevelDiff(IntPtr L)
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			
			// Mirrors GetAttrDiff but calls GetSkillLevelDiff; a count such as 1 or 3 is reported
			// through luaL_error.
			if (count == 2)
			{
				FCMatchDiffList obj = (FCMatchDiffList)LuaManager.GetNetObject(L, 1);
				System.Int32 arg0 = (System.Int32)LuaManager.GetNumber(L, 2);
				FCMatchDiff o = obj.GetSkillLevelDiff(arg0);
				LuaManager.Push(L, o);
				return 1;
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: Client.BattleFSM.FCMatchDiffList.GetSkillLevelDiff, count:" + count);
				return 0;
			}
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		private static int get_attrList(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
		if (o == null)
		{
				LuaInterface.LuaDLL.luaL_error(L, "put get 'attrList' fail. can not get the object");
		}

		FCMatchDiffList obj = (FCMatchDiffList)o;
		// Pushed with the generic Push overload typed on FCMatchDiff, the element type of the
		// List.
		LuaManager.Push<FCMatchDiff>(L, obj.attrList);
		return 1;
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		private static int set_attrList(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
		if (o == null)
		{
				LuaInterface.LuaDLL.luaL_error(L, "put set 'attrList' fail. can not get the object");
		}
		FCMatchDiffList obj = (FCMatchDiffList)o;
		// The replacement list comes from slot 3; a null leaves attrList null, and an object that
		// is not a List of FCMatchDiff makes the cast throw.
		obj.attrList = (System.Collections.Generic.List<global::Client.BattleFSM.FCMatchDiff>)LuaManager.GetNetObject(L, 3);
		return 0;
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		private static int get_skillLevelList(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
		if (o == null)
		{
				LuaInterface.LuaDLL.luaL_error(L, "put get 'skillLevelList' fail. can not get the object");
		}

		FCMatchDiffList obj = (FCMatchDiffList)o;
		// Same element type as attrList, so both lists go through Push<FCMatchDiff>.
		LuaManager.Push<FCMatchDiff>(L, obj.skillLevelList);
		return 1;
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		private static int set_skillLevelList(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
		if (o == null)
		{
				LuaInterface.LuaDLL.luaL_error(L, "put set 'skillLevelList' fail. can not get the object");
		}
		FCMatchDiffList obj = (FCMatchDiffList)o;
		// Writes only the lowercase field; SkillLevelList has no setter, so scripts must assign
		// through this name.
		obj.skillLevelList = (System.Collections.Generic.List<global::Client.BattleFSM.FCMatchDiff>)LuaManager.GetNetObject(L, 3);
		return 0;
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		private static int get_AttrCount(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
		if (o == null)
		{
				LuaInterface.LuaDLL.luaL_error(L, "put get 'AttrCount' fail. can not get the object");
		}

		FCMatchDiffList obj = (FCMatchDiffList)o;
		// AttrCount is read-only and is fetched from the object each time Lua asks, so the wrapper
		// caches nothing.
		LuaManager.Push(L, obj.AttrCount);
		return 1;
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		private static int get_SkillLevelList(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
		if (o == null)
		{
				LuaInterface.LuaDLL.luaL_error(L, "put get 'SkillLevelList' fail. can not get the object");
		}

		FCMatchDiffList obj = (FCMatchDiffList)o;
		// Reads the SkillLevelList member on each access, separately from the lowercase
		// skillLevelList field.
		LuaManager.Push(L, obj.SkillLevelList);
		return 1;
		}

	}
}
