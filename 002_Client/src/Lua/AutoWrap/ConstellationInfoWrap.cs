/*
 * Exposes Client.ConstellationInfo to Lua scripts under the name "Client.ConstellationInfo".
 * Register passes a method table and a field table to LuaManager.RegisterLib. Each callback then
 * reads its arguments from the Lua stack, calls the matching member on the instance in slot 1 and
 * pushes any result back. Every callback checks the argument count from lua_gettop first, so
 * instance methods must be called with the colon form so the object fills slot 1. A wrong count
 * raises a Lua error that carries the count. The int each callback returns is the number of values
 * it left on the stack for Lua.
 */
using System;
using LuaInterface;
using Lua;

namespace Lua.AutoWrap
{
	public class ConstellationInfoWrap
	{
		public ConstellationInfoWrap()
		{
		}
		/// <summary>
		/// Each LuaMethod entry binds the name that scripts call, given as a string, to one
		/// callback below, so a renamed string changes the Lua-visible API.
		/// </summary>
		public static void Register(System.IntPtr L)
		{
			LuaMethod[] m_arrLuaFunc = new LuaMethod[]
			{
				new LuaMethod("New", 		New),
				new LuaMethod("GetClassType", 		GetClassType),
				new LuaMethod("GetMainStarLevel", 		GetMainStarLevel),
				new LuaMethod("GetSumViceStarLevel", 		GetSumViceStarLevel),
				new LuaMethod("GetUsedTalentNum", 		GetUsedTalentNum),
				new LuaMethod("GetViceStarActive", 		GetViceStarActive),
				new LuaMethod("GetViceStarLevel", 		GetViceStarLevel),
				new LuaMethod("GetViceStarLevels", 		GetViceStarLevels),
				new LuaMethod("Reset", 		Reset),
				new LuaMethod("SetMainStarLevel", 		SetMainStarLevel),
				new LuaMethod("SetUsedTalentNum", 		SetUsedTalentNum),
				new LuaMethod("SetViceStarActive", 		SetViceStarActive),
				new LuaMethod("SetViceStarLevel", 		SetViceStarLevel),
				new LuaMethod("Sync", 		Sync),
				new LuaMethod("SyncConstellationInfo", 		SyncConstellationInfo),
			};
			
			// Both fields get a getter and a null setter, so Lua can read petCareer and Index but
			// this table gives it no way to assign them.
			LuaField[] m_arrLuaField = new LuaField[]
			{
				new LuaField("petCareer", get_petCareer, null),
				new LuaField("Index", get_Index, null),
			};
			LuaManager.RegisterLib(L, "Client.ConstellationInfo", typeof(Client.ConstellationInfo), m_arrLuaFunc, m_arrLuaField, typeof(object));
		}





		/// <summary>
		/// Called without an instance, for example ConstellationInfo.New(3): exactly one argument,
		/// the index, builds a fresh object and pushes it as the single result. Any other count
		/// raises a Lua error.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int New(System.IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			if (count == 1)
			{
				int _index = (int)LuaManager.GetNumber(L, 1);
				Client.ConstellationInfo obj = new Client.ConstellationInfo(_index);
				LuaManager.Push(L, obj);
				return 1;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: " + count);
			return 0;
		}
		
		/// <summary>
		/// Ignores any arguments and always returns the System.Type, so Lua can get the type object
		/// without an instance.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int GetClassType(System.IntPtr L)
		{
			LuaManager.Push(L, typeof(Client.ConstellationInfo));
			return 1;
		}
		
		/// <summary>
		/// Expects only self (count 1), as in info:GetMainStarLevel(), and returns the int result
		/// as a Lua number.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int GetMainStarLevel(System.IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			
			if (count == 1)
			{
				Client.ConstellationInfo _this = (Client.ConstellationInfo)LuaManager.GetNetObject(L, 1);
				int o = _this.GetMainStarLevel();
				LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: " + count);
			return 0;
		}


		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int GetSumViceStarLevel(System.IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			
			if (count == 2)
			{
				Client.ConstellationInfo _this = (Client.ConstellationInfo)LuaManager.GetNetObject(L, 1);
				// The career arrives as a plain number and is cast through int to PetCareerEnum.
				// The petCareer getter pushes the same int form, so a value read from
				// info.petCareer can be passed back here unchanged.
				Client.PetCareerEnum _oriCareer = (Client.PetCareerEnum)(int)LuaManager.GetNumber(L, 2);
				int o = _this.GetSumViceStarLevel(_oriCareer);
				LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: " + count);
			return 0;
		}


		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int GetUsedTalentNum(System.IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			
			if (count == 1)
			{
				Client.ConstellationInfo _this = (Client.ConstellationInfo)LuaManager.GetNetObject(L, 1);
				int o = _this.GetUsedTalentNum();
				LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: " + count);
			return 0;
		}


		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int GetViceStarActive(System.IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			
			// Count 2 means self plus the vice star position in slot 2. The bool result goes back
			// through lua_pushboolean, not as a number.
			if (count == 2)
			{
				Client.ConstellationInfo _this = (Client.ConstellationInfo)LuaManager.GetNetObject(L, 1);
				int _pos = (int)LuaManager.GetNumber(L, 2);
				bool o = _this.GetViceStarActive(_pos);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: " + count);
			return 0;
		}


		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int GetViceStarLevel(System.IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			
			if (count == 2)
			{
				Client.ConstellationInfo _this = (Client.ConstellationInfo)LuaManager.GetNetObject(L, 1);
				int _pos = (int)LuaManager.GetNumber(L, 2);
				int o = _this.GetViceStarLevel(_pos);
				LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: " + count);
			return 0;
		}


		
		/// <summary>
		/// Only self is expected; the List&lt;int&gt; is handed to LuaManager.Push as it is, and
		/// this callback builds no Lua table itself.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int GetViceStarLevels(System.IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			
			if (count == 1)
			{
				Client.ConstellationInfo _this = (Client.ConstellationInfo)LuaManager.GetNetObject(L, 1);
				System.Collections.Generic.List<int> o = _this.GetViceStarLevels();
				LuaManager.Push(L, o);
				return 1;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: " + count);
			return 0;
		}


		
		/// <summary>
		/// Returns 0 results, so info:Reset() gives the Lua caller nothing back.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int Reset(System.IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			
			if (count == 1)
			{
				Client.ConstellationInfo _this = (Client.ConstellationInfo)LuaManager.GetNetObject(L, 1);
				_this.Reset();
				return 0;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: " + count);
			return 0;
		}


		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int SetMainStarLevel(System.IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			
			if (count == 2)
			{
				Client.ConstellationInfo _this = (Client.ConstellationInfo)LuaManager.GetNetObject(L, 1);
				int _level = (int)LuaManager.GetNumber(L, 2);
				_this.SetMainStarLevel(_level);
				return 0;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: " + count);
			return 0;
		}


		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int SetUsedTalentNum(System.IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			
			if (count == 2)
			{
				Client.ConstellationInfo _this = (Client.ConstellationInfo)LuaManager.GetNetObject(L, 1);
				int _num = (int)LuaManager.GetNumber(L, 2);
				_this.SetUsedTalentNum(_num);
				return 0;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: " + count);
			return 0;
		}


		
		/// <summary>
		/// Takes self, position and flag (count 3); GetBoolean reads slot 3, and the bool returned
		/// by SetViceStarActive is pushed so Lua can see the outcome.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int SetViceStarActive(System.IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			
			if (count == 3)
			{
				Client.ConstellationInfo _this = (Client.ConstellationInfo)LuaManager.GetNetObject(L, 1);
				int _pos = (int)LuaManager.GetNumber(L, 2);
				bool _set = LuaManager.GetBoolean(L, 3);
				bool o = _this.SetViceStarActive(_pos, _set);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: " + count);
			return 0;
		}


		
		/// <summary>
		/// Both the position in slot 2 and the level in slot 3 are cast to int. For example,
		/// info:SetViceStarLevel(2, 5) puts 2 in slot 2 and 5 in slot 3, and the bool from the call
		/// becomes the single result.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int SetViceStarLevel(System.IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			
			if (count == 3)
			{
				Client.ConstellationInfo _this = (Client.ConstellationInfo)LuaManager.GetNetObject(L, 1);
				int _pos = (int)LuaManager.GetNumber(L, 2);
				int _level = (int)LuaManager.GetNumber(L, 3);
				bool o = _this.SetViceStarLevel(_pos, _level);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: " + count);
			return 0;
		}


		
		/// <summary>
		/// Slot 2 must hold a PetBlessSpiritTransmission object; a value of another .NET type makes
		/// the cast throw. Nothing is pushed back.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int Sync(System.IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			
			if (count == 2)
			{
				Client.ConstellationInfo _this = (Client.ConstellationInfo)LuaManager.GetNetObject(L, 1);
				LanraRel.Bean.PetBlessSpiritTransmission _petBlessSpirit = (LanraRel.Bean.PetBlessSpiritTransmission)LuaManager.GetNetObject(L, 2);
				_this.Sync(_petBlessSpirit);
				return 0;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: " + count);
			return 0;
		}


		
		/// <summary>
		/// Both slots are cast to ConstellationInfo: slot 1 is the instance that is called and slot
		/// 2 is its argument.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int SyncConstellationInfo(System.IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			
			if (count == 2)
			{
				Client.ConstellationInfo _this = (Client.ConstellationInfo)LuaManager.GetNetObject(L, 1);
				Client.ConstellationInfo _constellationInfo = (Client.ConstellationInfo)LuaManager.GetNetObject(L, 2);
				_this.SyncConstellationInfo(_constellationInfo);
				return 0;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: " + count);
			return 0;
		}
		
		/// <summary>
		/// Getter with the object in slot 1; a nil object raises a Lua error that names the field.
		/// The enum is pushed as its int value, so a member whose value is 2 reaches Lua as 2.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int get_petCareer(System.IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index petCareer on a nil value");
			}
			Client.ConstellationInfo _this = (Client.ConstellationInfo)o;
			LuaManager.Push(L, (int)_this.petCareer);
			return 1;
		}
		/// <summary>
		/// Same pattern as get_petCareer, but Index is pushed without conversion.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int get_Index(System.IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index Index on a nil value");
			}
			Client.ConstellationInfo _this = (Client.ConstellationInfo)o;
			LuaManager.Push(L, _this.Index);
			return 1;
		}
	}
}
