/*
 * Exposes UIBattleSpellControl to Lua under "Client.UI.UIBattleSpellControl" with a constructor, a
 * type query and four instance methods, and no fields. Each method callback first checks the Lua
 * argument count with lua_gettop. It then reads the object from slot 1 and any argument from slot
 * 2, and calls the matching C# method. The method callbacks return 0 because none of them pushes a
 * result.
 */
namespace Lua.AutoWrap
{
	using Client.UI;
	using Lua;
	using LuaInterface;
	using System;
	using Unique.Skill;
	using UnityEngine;

	public class UIBattleSpellControlWrap
	{
		public UIBattleSpellControlWrap()
		{
			return;
		}

		public static void Register(IntPtr L)
		{
			LuaMethod[] lua = new LuaMethod[]
			{
				new LuaMethod("New", new LuaCSFunction(New)),
				new LuaMethod("GetClassType", new LuaCSFunction(GetClassType)),
				new LuaMethod("DisposeSpellItems", new LuaCSFunction(DisposeSpellItems)),
				new LuaMethod("InitSpellItems", new LuaCSFunction(InitSpellItems)),
				new LuaMethod("OnPassiveSkillEvent", new LuaCSFunction(OnPassiveSkillEvent)),
				new LuaMethod("Tick", new LuaCSFunction(Tick))
			};
			LuaField[] lua2 = new LuaField[]
			{
			};
			// typeof(object) is passed as the base type, and the empty field array means Lua sees
			// no properties on these objects.
			LuaManager.RegisterLib(L, "Client.UI.UIBattleSpellControl", typeof(UIBattleSpellControl), lua, lua2, typeof(object));
			return;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int New(IntPtr L)
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 0)
			{
				UIBattleSpellControl uIBattleSpellControl = new UIBattleSpellControl();
				LuaManager.Push(L, uIBattleSpellControl);
				return 1;
			}
			// Only a call with no arguments constructs. Otherwise the count is appended straight
			// after the method name, so one argument produces "...UIBattleSpellControl.New1".
			LuaDLL.luaL_error(L, "invalid arguments to ctor method: Client.UI.UIBattleSpellControl.New" + num);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int GetClassType(IntPtr L)
		{
			LuaManager.Push(L, typeof(UIBattleSpellControl));
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int DisposeSpellItems(IntPtr L)
		{
			int num = LuaDLL.lua_gettop(L);
			// A Lua colon call such as control:DisposeSpellItems() puts the object in slot 1,
			// which gives a count of exactly 1.
			if (num == 1)
			{
				UIBattleSpellControl uIBattleSpellControl = (UIBattleSpellControl)LuaManager.GetNetObject(L, 1);
				uIBattleSpellControl.DisposeSpellItems();
				return 0;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.UI.UIBattleSpellControl.DisposeSpellItems" + num);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int InitSpellItems(IntPtr L)
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 2)
			{
				UIBattleSpellControl uIBattleSpellControl = (UIBattleSpellControl)LuaManager.GetNetObject(L, 1);
				// Slot 2 must hold a Transform. The explicit cast throws InvalidCastException for
				// any other object type.
				Transform t = (Transform)LuaManager.GetNetObject(L, 2);
				uIBattleSpellControl.InitSpellItems(t);
				return 0;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.UI.UIBattleSpellControl.InitSpellItems" + num);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int OnPassiveSkillEvent(IntPtr L)
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 2)
			{
				UIBattleSpellControl uIBattleSpellControl = (UIBattleSpellControl)LuaManager.GetNetObject(L, 1);
				PassiveSkillEvent passiveEvent = (PassiveSkillEvent)LuaManager.GetNetObject(L, 2);
				uIBattleSpellControl.OnPassiveSkillEvent(passiveEvent);
				return 0;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.UI.UIBattleSpellControl.OnPassiveSkillEvent" + num);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int Tick(IntPtr L)
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 2)
			{
				UIBattleSpellControl uIBattleSpellControl = (UIBattleSpellControl)LuaManager.GetNetObject(L, 1);
				// The interval arrives as a Lua number and is narrowed to float before Tick runs.
				float interval = (float)LuaManager.GetNumber(L, 2);
				uIBattleSpellControl.Tick(interval);
				return 0;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.UI.UIBattleSpellControl.Tick" + num);
			return 0;
		}
	}
}
