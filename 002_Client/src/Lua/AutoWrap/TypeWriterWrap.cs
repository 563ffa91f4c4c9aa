/*
 * Exposes Client.TypeWriter to Lua under the name "Client.TypeWriter", with object as its base
 * type. Register lists seven methods and three fields; each method callback checks the argument
 * count with lua_gettop and raises luaL_error on a count it does not handle, while field getters
 * and setters fetch the instance from slot 1. New is where a Lua function crosses into C#: it is
 * stored in a FinishCallbackClosure so that the TypeWriter can later call it as an Action<bool>.
 * Register must run on a state before Lua can reach any of the callbacks.
 */
namespace Lua.AutoWrap
{
    using System;
    using System.Collections;
    using Lua;
    using LuaInterface;

    public class TypeWriterWrap
    {
        public static void Register(IntPtr L)
        {
            // _Start and Start are registered as two separate entries, each with its own name from
            // AiVF0Wc6T and its own callback.
            LuaMethod[] flagArray1 = new LuaMethod[] { new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0x26624), new LuaCSFunction(New)), new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0x2662e), new LuaCSFunction(GetClassType)), new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0xbaabe), new LuaCSFunction(_Start)), new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0x52f56), new LuaCSFunction(Dispose)), new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0x52f68), new LuaCSFunction(DisposeEx)), new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0xbaace), new LuaCSFunction(Finish)), new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0x2cedc), new LuaCSFunction(Start)) };
            // Content, CharsPerSecond and UpWardPerSecond each get a getter and a setter pair.
            LuaField[] fields = new LuaField[] { new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0xbaade), new LuaCSFunction(get_Content), new LuaCSFunction(set_Content)), new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0xbaaf0), new LuaCSFunction(get_CharsPerSecond), new LuaCSFunction(set_CharsPerSecond)), new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0xbab10), new LuaCSFunction(get_UpWardPerSecond), new LuaCSFunction(set_UpWardPerSecond)) };
            // The library name is a literal here, while the method and field names come from
            // AiVF0Wc6T.
            LuaManager.RegisterLib(L, "Client.TypeWriter", typeof(Client.TypeWriter), flagArray1, fields, typeof(object));
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetClassType(IntPtr L)
        {
            LuaManager.Push(L, typeof(Client.TypeWriter));
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _Start(IntPtr L)
        {
            int num = LuaDLL.lua_gettop(L);
            // The instance is the only argument, so a method-style call from Lua with nothing else
            // passed gives a count of 1.
            if (num == 1)
            {
                Client.TypeWriter netObject = (Client.TypeWriter)LuaManager.GetNetObject(L, 1);
                // _Start returns an IEnumerator that is pushed to Lua as an object, so this
                // callback yields one result.
                IEnumerator obj3 = netObject._Start();
                LuaManager.Push(L, obj3);
                return 1;
            }
            LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0xbab9c) + num);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int Dispose(IntPtr L)
        {
            int num = LuaDLL.lua_gettop(L);
            if (num == 1)
            {
                Client.TypeWriter netObject = (Client.TypeWriter)LuaManager.GetNetObject(L, 1);
                // Dispose produces no value, so nothing is pushed and 0 is returned.
                netObject.Dispose();
                return 0;
            }
            LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0xbac0c) + num);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int DisposeEx(IntPtr L)
        {
            int num = LuaDLL.lua_gettop(L);
            if (num == 1)
            {
                // The argument is cast to IDisposable rather than Client.TypeWriter and passed to
                // the static Unique.ExtendedIDisposable.DisposeEx.
                IDisposable netObject = (IDisposable)LuaManager.GetNetObject(L, 1);
                Unique.ExtendedIDisposable.DisposeEx(netObject);
                return 0;
            }
            LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0xbac7e) + num);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int Finish(IntPtr L)
        {
            int num = LuaDLL.lua_gettop(L);
            if (num == 1)
            {
                Client.TypeWriter netObject = (Client.TypeWriter)LuaManager.GetNetObject(L, 1);
                // Finish yields no value, so the callback pushes nothing.
                netObject.Finish();
                return 0;
            }
            LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0xbacf4) + num);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int Start(IntPtr L)
        {
            int num = LuaDLL.lua_gettop(L);
            if (num == 1)
            {
                Client.TypeWriter netObject = (Client.TypeWriter)LuaManager.GetNetObject(L, 1);
                // Start pushes nothing back, unlike _Start, which pushes its enumerator.
                netObject.Start();
                return 0;
            }
            LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0xbad64) + num);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_Content(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                // A null instance lookup in slot 1 goes to luaL_error before the cast below.
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0xbadd2));
            }
            Client.TypeWriter writer = (Client.TypeWriter)luaObject;
            LuaManager.Push(L, writer.Content);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_CharsPerSecond(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0xbae6e));
            }
            Client.TypeWriter writer = (Client.TypeWriter)luaObject;
            LuaManager.Push(L, writer.CharsPerSecond);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_UpWardPerSecond(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0xbaf26));
            }
            Client.TypeWriter writer = (Client.TypeWriter)luaObject;
            LuaManager.Push(L, writer.UpWardPerSecond);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int New(IntPtr L)
        {
            int num = LuaDLL.lua_gettop(L);
            // One argument builds the TypeWriter from the label with a null finish callback.
            if (num == 1)
            {
                UILabel label = (UILabel)LuaManager.GetNetObject(L, 1);
                Client.TypeWriter obj2 = new Client.TypeWriter(label, null);
                LuaManager.Push(L, obj2);
                return 1;
            }
            // Two arguments add a Lua function from slot 2 as the finish callback.
            if (num == 2)
            {
                UILabel label2;
                Client.TypeWriter writer;
                // The closure holds the LuaFunction so that the Action<bool> handed to the
                // constructor can still reach it after this callback has returned.
                FinishCallbackClosure closure = new FinishCallbackClosure();
                label2 = (UILabel)LuaManager.GetNetObject(L, 1);
                closure.arg2 = LuaManager.GetFunction(L, 2);
                // When GetFunction yields null, the constructor gets a null Action rather than a
                // delegate around a null function, so that case matches the one-argument form.
                writer = new Client.TypeWriter(label2, (closure.arg2 == null) ? null : new Action<bool>(closure.Invoke));
                LuaManager.Push(L, writer);
                return 1;
            }
            // Any count other than 1 or 2 ends in luaL_error with the count in the message.
            LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0xbab32) + num);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_Content(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0xbae20));
            }
            Client.TypeWriter writer = (Client.TypeWriter)luaObject;
            // The new text is read as a string from slot 3; slot 2 is left unread.
            writer.Content = LuaManager.GetString(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_CharsPerSecond(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0xbaeca));
            }
            Client.TypeWriter writer = (Client.TypeWriter)luaObject;
            // The (int) cast truncates toward zero, so assigning 12.9 from Lua stores 12 and -3.7
            // stores -3.
            writer.CharsPerSecond = (int)LuaManager.GetNumber(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_UpWardPerSecond(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0xbaf84));
            }
            Client.TypeWriter writer = (Client.TypeWriter)luaObject;
            // The same truncation applies here as in set_CharsPerSecond.
            writer.UpWardPerSecond = (int)LuaManager.GetNumber(L, 3);
            return 0;
        }


        /// <summary>
        /// Keeps the Lua function alive for as long as the Action&lt;bool&gt; built from Invoke is
        /// held by the TypeWriter.
        /// </summary>
        private sealed class FinishCallbackClosure
        {
            internal LuaFunction arg2;

            internal void Invoke(bool p0)
            {
                // Forwards the bool supplied by the TypeWriter to the Lua function through
                // CallAction; New creates this delegate only when arg2 is non-null.
                this.arg2.CallAction(p0);
            }
        }
    }
}
