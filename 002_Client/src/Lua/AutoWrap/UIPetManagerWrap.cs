/*
 * Exposes Client.UI.UIPetManager to Lua as "Client.UI.UIPetManager": a constructor, three instance
 * methods, one static method and three readable fields. Instance callbacks expect the object at
 * stack index 1, so their argument count includes it. For example,
 * obj:FireUpgradePlayerPetResonance(a, b) arrives with count 3. The static SetUIFightPetVisible
 * takes only its flag, and get_Instance reads no arguments. Every method callback with an argument
 * check raises a Lua error on a wrong count, with the count appended to the message.
 */
using System;
using LuaInterface;
using Lua;

namespace Lua.AutoWrap
{
    public class UIPetManagerWrap
    {
        public UIPetManagerWrap()
        {
            mVjiDBJbRPt2wl7USA.UNrqlvEiaD5r6WCLZt.IxiV0wQzkrJlf();
        }
		
        /// <summary>
        /// 注册Lua Api
        /// </summary>
        /// <param name="L"></param>
        public static void Register(IntPtr L)
        {
            
			LuaMethod[] methods = new LuaMethod[]
			{
			        new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(157220), new LuaCSFunction(New)),
					new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(157230), new LuaCSFunction(GetClassType)),
					new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(57140), new LuaCSFunction(Clear)),
					new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(846132), new LuaCSFunction(FireUpgradePlayerPetResonance)),
					new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(38942), new LuaCSFunction(LateTick)),
					new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(846194), new LuaCSFunction(SetUIFightPetVisible)),
			};

			// Each field is registered with a getter callback and null in the third slot.
			LuaField[] fields = new LuaField[]
			{
			        new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(184008), new LuaCSFunction(get_Instance), null),
			        new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(846238), new LuaCSFunction(get_FromResonanceId), null),
			        new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(846272), new LuaCSFunction(get_ToResonanceId), null),
			};
			
			LuaManager.RegisterLib(L, "Client.UI.UIPetManager", typeof(Client.UI.UIPetManager), methods, fields, typeof(object));
        }
	
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int New(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            
            // Only a call with no arguments constructs; the new object is pushed as the single
            // result.
            if (count == 0)
            {
                Client.UI.UIPetManager obj = new Client.UI.UIPetManager();
                LuaManager.Push(L,obj);
                return 1;
            }
            else
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(846302) + count);
            }

            return 0;
        }
		
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int GetClassType(IntPtr L)
        {
            LuaManager.Push(L, typeof(Client.UI.UIPetManager));
            return 1;
        }
		
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int Clear(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            
            if (count == 1)
            {
                // Index 1 holds the object the method runs on, so a colon call obj:Clear() gives
                // count 1.
                Client.UI.UIPetManager obj = (Client.UI.UIPetManager)LuaManager.GetNetObject(L, 1);
                obj.Clear();
                // Clear returns nothing, so no results are pushed.
                return 0;
            }
            else
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(846412) + count);
            }

            return 0;
        }
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int FireUpgradePlayerPetResonance(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            
            if (count == 3)
            {
                Client.UI.UIPetManager obj = (Client.UI.UIPetManager)LuaManager.GetNetObject(L, 1);
                // Indices 2 and 3 hold the two ids after self; the int cast truncates toward zero,
                // so 2.9 becomes 2.
                int arg0 = (int)LuaManager.GetNumber(L, 2);
                int arg1 = (int)LuaManager.GetNumber(L, 3);
                obj.FireUpgradePlayerPetResonance(arg0,arg1);
                return 0;
            }
            else
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(846526) + count);
            }

            return 0;
        }
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int LateTick(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            
            // Like Clear, this needs only the object on the stack and pushes nothing back.
            if (count == 1)
            {
                Client.UI.UIPetManager obj = (Client.UI.UIPetManager)LuaManager.GetNetObject(L, 1);
                obj.LateTick();
                return 0;
            }
            else
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(846688) + count);
            }

            return 0;
        }
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int SetUIFightPetVisible(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            // This method is static, so the single argument is the flag itself; a colon call would
            // add self and make count 2.
            if (count == 1)
            {
                bool arg0 = LuaManager.GetBoolean(L, 1);
                Client.UI.UIPetManager.SetUIFightPetVisible(arg0);
                return 0;
            }
            else
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(846808) + count);
            }
            return 0;
        }
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int get_FromResonanceId(IntPtr L)
        {
			// The getter reads index 1 with GetLuaObject and raises a Lua error when it yields
			// null.
			object o = LuaManager.GetLuaObject(L, 1);
		    if (o == null)
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(846952));
            }
            Client.UI.UIPetManager obj = (Client.UI.UIPetManager)o;
            // The property value is pushed through LuaManager.Push, and 1 is returned for that one
            // value.
            LuaManager.Push(L, obj.FromResonanceId);
            return 1;
        }
		
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int get_ToResonanceId(IntPtr L)
        {
			object o = LuaManager.GetLuaObject(L, 1);
		    if (o == null)
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(847046));
            }
            Client.UI.UIPetManager obj = (Client.UI.UIPetManager)o;
            // Same pattern as get_FromResonanceId, reading ToResonanceId.
            LuaManager.Push(L, obj.ToResonanceId);
            return 1;
        }
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int get_Instance(IntPtr L)
        {
            // This static getter ignores any arguments and pushes the current value of Instance.
            LuaManager.Push(L, Client.UI.UIPetManager.Instance);
            return 1;
        }
	}
}
