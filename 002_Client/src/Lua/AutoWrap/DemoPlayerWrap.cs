/*
 * Exposes DemoPlayer to Lua under Client.Character.DemoPlayer, with Player as the parent type. It
 * follows the same calling pattern as the pet wrapper and adds SetBagStandAction and a read-write
 * NeedChangeStandAction field. Each callback checks the argument count, takes the DemoPlayer from
 * slot 1, converts the remaining slots and forwards the call. OnRefresh and OnShow choose between
 * a PlayerInfo overload and a Player overload by checking the argument types. A mismatched count
 * raises a Lua error ending with the count that was received.
 */
using System;
using Lua;
using LuaInterface;
using Client;
using Client.Character;
using UnityEngine;
using JLSGUbWRWlHBPFk832;

namespace Lua.AutoWrap {
	public class DemoPlayerWrap {
		public DemoPlayerWrap() {
		}

		public static void Register(IntPtr L) {
			LuaMethod[] regs = new LuaMethod[]{
				new LuaMethod(sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(157220), New), 
				new LuaMethod(sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(157230), GetClassType), 
				new LuaMethod(sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(342596), OnDrag), 
				new LuaMethod(sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(340468), OnHide), 
				new LuaMethod(sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(342612), OnRefresh), 
				new LuaMethod(sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(340484), OnShow), 
				new LuaMethod(sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(344050), SetBagStandAction), 
				new LuaMethod(sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(38868), Tick), 
			};

			LuaField[] fields = new LuaField[] {
				new LuaField(sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(344088), get_NeedChangeStandAction, set_NeedChangeStandAction), 
			};

			LuaManager.RegisterLib(L, "Client.Character.DemoPlayer", typeof(DemoPlayer), regs, fields, typeof(Player));
		}

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int New(IntPtr L) {
			int count = LuaDLL.lua_gettop(L);

			if (count == 0) {
                // Only the zero-argument constructor is exposed, and the new object is returned as
                // the single result.
                Client.Character.DemoPlayer obj = new DemoPlayer();
				LuaManager.Push(L, obj);
				return 1;
			} else {
                LuaDLL.luaL_error(L, sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(344134) + count);
				return 0;
			}
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int GetClassType(IntPtr L) {
            LuaManager.Push(L, typeof(DemoPlayer));
			return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int OnDrag(IntPtr L) {
			int count = LuaDLL.lua_gettop(L);

			if (count == 2) {
                // The receiver in slot 1 is cast directly to DemoPlayer, so an object of another
                // type makes the cast throw.
                Client.Character.DemoPlayer obj = (DemoPlayer)LuaManager.GetNetObject(L, 1);
				Vector2 arg0 = LuaManager.GetVector2(L, 2);
				obj.OnDrag(arg0);
				return 0;
			} else {
                LuaDLL.luaL_error(L, sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(344240) + count);
				return 0;
			}
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int OnHide(IntPtr L) {
			int count = LuaDLL.lua_gettop(L);

			if (count == 2) {
                Client.Character.DemoPlayer obj = (DemoPlayer)LuaManager.GetNetObject(L, 1);
				// The cast to int truncates a fractional Lua number; for example, 3.7 reaches
				// OnHide as 3.
				int arg0 = (int)LuaManager.GetNumber(L, 2);
				obj.OnHide(arg0);
				return 0;
			} else {
                LuaDLL.luaL_error(L, sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(344352) + count);
				return 0;
			}
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int OnRefresh(IntPtr L) {
			int count = LuaDLL.lua_gettop(L);

			// The type check picks the overload: a PlayerInfo in slot 3 selects OnRefresh(int,
			// PlayerInfo). For example, (player, 0, info) runs this branch.
			if (count == 3 && LuaManager.CheckTypes(L, 1, typeof(DemoPlayer), typeof(int), typeof(PlayerInfo))) {
                Client.Character.DemoPlayer obj = (DemoPlayer)LuaManager.GetNetObject(L, 1);
				int arg0 = (int)LuaManager.GetNumber(L, 2);
				PlayerInfo arg1 = (PlayerInfo)LuaManager.GetNetObject(L, 3);
				obj.OnRefresh(arg0, arg1);
				return 0;
			} else if (count == 3) {
                Client.Character.DemoPlayer obj = (DemoPlayer)LuaManager.GetNetObject(L, 1);
				int arg0 = (int)LuaManager.GetNumber(L, 2);
				Player arg1 = (Player)LuaManager.GetNetObject(L, 3);
				obj.OnRefresh(arg0, arg1);
				return 0;
			} else {
                LuaDLL.luaL_error(L, sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(344464) + count);
				return 0;
			}
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int OnShow(IntPtr L) {
			int count = LuaDLL.lua_gettop(L);

			// Same overload choice as OnRefresh, keyed on whether slot 3 is a PlayerInfo.
			if (count == 3 && LuaManager.CheckTypes(L, 1, typeof(DemoPlayer), typeof(int), typeof(PlayerInfo))) {
                Client.Character.DemoPlayer obj = (DemoPlayer)LuaManager.GetNetObject(L, 1);
				int arg0 = (int)LuaManager.GetNumber(L, 2);
				PlayerInfo arg1 = (PlayerInfo)LuaManager.GetNetObject(L, 3);
				int o = obj.OnShow(arg0, arg1);
				// The int returned by OnShow is pushed as a Lua number, and returning 1 makes it
				// the call's result.
				LuaDLL.lua_pushnumber(L, o);
				return 1;
			} else if (count == 3) {
                Client.Character.DemoPlayer obj = (DemoPlayer)LuaManager.GetNetObject(L, 1);
				int arg0 = (int)LuaManager.GetNumber(L, 2);
				// The fallback branch reads slot 3 as a Player, which selects the Player overload
				// of OnShow.
				Player arg1 = (Player)LuaManager.GetNetObject(L, 3);
				int o = obj.OnShow(arg0, arg1);
				LuaDLL.lua_pushnumber(L, o);
				return 1;
			} else {
                LuaDLL.luaL_error(L, sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(344582) + count);
				return 0;
			}
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int SetBagStandAction(IntPtr L) {
			int count = LuaDLL.lua_gettop(L);

			if (count == 2) {
                Client.Character.DemoPlayer obj = (DemoPlayer)LuaManager.GetNetObject(L, 1);
				// Slot 2 is read as a string and passed through unchanged as the bag stand action.
				string arg0 = LuaManager.GetString(L, 2);
				obj.SetBagStandAction(arg0);
				return 0;
			} else {
                LuaDLL.luaL_error(L, sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(344694) + count);
				return 0;
			}
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int Tick(IntPtr L) {
			int count = LuaDLL.lua_gettop(L);

			if (count == 2) {
                Client.Character.DemoPlayer obj = (DemoPlayer)LuaManager.GetNetObject(L, 1);
				// The Lua number is narrowed to float before Tick receives it.
				float arg0 = (float)LuaManager.GetNumber(L, 2);
				obj.Tick(arg0);
				return 0;
			} else {
                LuaDLL.luaL_error(L, sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(344828) + count);
				return 0;
			}
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_NeedChangeStandAction(IntPtr L) {
			// The getter takes the instance from slot 1 and raises a Lua error if that slot is
			// null.
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null) {
                LuaDLL.luaL_error(L, sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(344936));
            }

			DemoPlayer obj = (DemoPlayer)o;

			LuaManager.Push(L, obj.NeedChangeStandAction);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_NeedChangeStandAction(IntPtr L) {
			// The setter also takes the instance from slot 1 and raises a Lua error when it is
			// missing.
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null) {
                LuaDLL.luaL_error(L, sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(345042));
			}

			DemoPlayer obj = (DemoPlayer)o;

            // Slot 2 is skipped; the new value is taken from slot 3 and converted with GetBoolean.
            obj.NeedChangeStandAction = LuaManager.GetBoolean(L, 3);

			// Returning 0 means the assignment gives Lua no results.
			return 0;
		}
	}
}
