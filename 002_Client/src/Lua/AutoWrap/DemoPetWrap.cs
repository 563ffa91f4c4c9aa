/*
 * Exposes DemoPet to Lua scripts. Register builds a table of callbacks and one read-only field,
 * then hands them to LuaManager.RegisterLib under Client.Character.DemoPet, with Pet as the parent
 * type. Each callback reads the Lua stack, checks the argument count and converts the stack slots
 * to C# values. It then calls the matching DemoPet member and pushes any result back. Instance
 * calls find the DemoPet in slot 1, so scripts must pass the object first. A wrong count raises a
 * Lua error whose message ends with the count that was received.
 */
using System;
using Lua;
using LuaInterface;
using Client;
using Client.Character;
using UnityEngine;
using JLSGUbWRWlHBPFk832;

namespace Lua.AutoWrap {
	public class DemoPetWrap {
		public DemoPetWrap() {
		}

		public static void Register(IntPtr L) {
			// Each entry pairs a looked-up name string with the static callback that Lua runs
			// under that name.
			LuaMethod[] regs = new LuaMethod[]{
				new LuaMethod(sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(157220), New), 
				new LuaMethod(sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(157230), GetClassType), 
				new LuaMethod(sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(342596), OnDrag), 
				new LuaMethod(sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(340468), OnHide), 
				new LuaMethod(sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(342612), OnRefresh), 
				new LuaMethod(sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(340484), OnShow), 
				new LuaMethod(sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(38868), Tick), 
			};

			// The getter is given and the setter is null, so scripts can read IsModelDone but
			// cannot assign it.
			LuaField[] fields = new LuaField[] {
				new LuaField(sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(342634), get_IsModelDone, null), 
			};

			LuaManager.RegisterLib(L, "Client.Character.DemoPet", typeof(DemoPet), regs, fields, typeof(Pet));
		}

        /// <summary>
        /// The attribute marks the static method as a native callback, so it can be passed to the
        /// Lua library in ahead-of-time compiled builds. Every callback in this class carries it.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int New(IntPtr L) {
			// lua_gettop returns how many arguments Lua passed. The constructor is exposed only in
			// its zero-argument form.
			int count = LuaDLL.lua_gettop(L);

			if (count == 0) {
				Client.Character.DemoPet obj = new Client.Character.DemoPet();
				LuaManager.Push(L, obj);
				// Returning 1 tells Lua that one value, the newly wrapped object, was pushed as
				// the result.
				return 1;
			} else {
				LuaDLL.luaL_error(L, sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(342660) + count);
				return 0;
			}
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int GetClassType(IntPtr L) {
			LuaManager.Push(L, typeof(DemoPet));
			return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int OnDrag(IntPtr L) {
			int count = LuaDLL.lua_gettop(L);

			if (count == 2) {
				// Slot 1 is the receiver. It is cast straight to DemoPet, so an object of another
				// type makes the cast throw.
				Client.Character.DemoPet obj = (Client.Character.DemoPet)LuaManager.GetNetObject(L, 1);
				Vector2 arg0 = LuaManager.GetVector2(L, 2);
				obj.OnDrag(arg0);
				// Returning 0 means the call gives Lua no results.
				return 0;
			} else {
				LuaDLL.luaL_error(L, sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(342760) + count);
				return 0;
			}
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int OnHide(IntPtr L) {
			int count = LuaDLL.lua_gettop(L);

			if (count == 2) {
				Client.Character.DemoPet obj = (Client.Character.DemoPet)LuaManager.GetNetObject(L, 1);
				// The number is cast to int, so a fractional value such as 2.9 reaches OnHide as
				// 2.
				int arg0 = (int)LuaManager.GetNumber(L, 2);
				obj.OnHide(arg0);
				return 0;
			} else {
				LuaDLL.luaL_error(L, sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(342866) + count);
				return 0;
			}
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int OnRefresh(IntPtr L) {
			int count = LuaDLL.lua_gettop(L);

			// Two overloads both take three arguments, so the types are checked. A SinglePetInfo
			// in slot 3 selects OnRefresh(int, SinglePetInfo): for example, (pet, 1, info) takes
			// this branch, while (pet, 1, 7) falls to the next one.
			if (count == 3 && LuaManager.CheckTypes(L, 1, typeof(DemoPet), typeof(int), typeof(SinglePetInfo))) {
				Client.Character.DemoPet obj = (Client.Character.DemoPet)LuaManager.GetNetObject(L, 1);
				int arg0 = (int)LuaManager.GetNumber(L, 2);
				SinglePetInfo arg1 = (SinglePetInfo)LuaManager.GetNetObject(L, 3);
				obj.OnRefresh(arg0, arg1);
				return 0;
			} else if (count == 3) {
				Client.Character.DemoPet obj = (Client.Character.DemoPet)LuaManager.GetNetObject(L, 1);
				int arg0 = (int)LuaManager.GetNumber(L, 2);
				int arg1 = (int)LuaManager.GetNumber(L, 3);
				obj.OnRefresh(arg0, arg1);
				return 0;
			} else {
				LuaDLL.luaL_error(L, sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(342972) + count);
				return 0;
			}
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int OnShow(IntPtr L) {
			int count = LuaDLL.lua_gettop(L);

			// Same overload choice as OnRefresh: the type check routes a SinglePetInfo argument to
			// its own overload.
			if (count == 3 && LuaManager.CheckTypes(L, 1, typeof(DemoPet), typeof(int), typeof(SinglePetInfo))) {
				Client.Character.DemoPet obj = (Client.Character.DemoPet)LuaManager.GetNetObject(L, 1);
				int arg0 = (int)LuaManager.GetNumber(L, 2);
				SinglePetInfo arg1 = (SinglePetInfo)LuaManager.GetNetObject(L, 3);
				int o = obj.OnShow(arg0, arg1);
				// OnShow's int result is pushed as a Lua number, and returning 1 makes it the
				// single value of the call.
				LuaDLL.lua_pushnumber(L, o);
				return 1;
			} else if (count == 3) {
				Client.Character.DemoPet obj = (Client.Character.DemoPet)LuaManager.GetNetObject(L, 1);
				int arg0 = (int)LuaManager.GetNumber(L, 2);
				int arg1 = (int)LuaManager.GetNumber(L, 3);
				int o = obj.OnShow(arg0, arg1);
				LuaDLL.lua_pushnumber(L, o);
				return 1;
			} else {
				LuaDLL.luaL_error(L, sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(343084) + count);
				return 0;
			}
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int Tick(IntPtr L) {
			int count = LuaDLL.lua_gettop(L);

			if (count == 2) {
				Client.Character.DemoPet obj = (Client.Character.DemoPet)LuaManager.GetNetObject(L, 1);
				// The Lua number is narrowed to float before Tick receives it.
				float arg0 = (float)LuaManager.GetNumber(L, 2);
				obj.Tick(arg0);
				return 0;
			} else {
				LuaDLL.luaL_error(L, sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(343190) + count);
				return 0;
			}
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_IsModelDone(IntPtr L) {
			// The getter reads the instance from slot 1, and a null there raises a Lua error
			// before the cast.
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null) {
				LuaDLL.luaL_error(L, sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(343292));
            }

			DemoPet obj = (DemoPet)o;

			// Pushes the current IsModelDone value as the field's result.
			LuaManager.Push(L, obj.IsModelDone);
			return 1;
		}
	}
}
