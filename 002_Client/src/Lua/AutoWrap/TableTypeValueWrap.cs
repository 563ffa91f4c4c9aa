/*
 * Exposes Client.TableTypeValue to Lua with a constructor taking zero or one argument, a type
 * query, and two read-write fields: type as int and value as float. Register wires the callbacks
 * into LuaManager.RegisterLib. Getters read the object from slot 1; setters read it from slot 1
 * and the new value from slot 3.
 */
using System;
using Lua;
using LuaInterface;

namespace Lua.AutoWrap
{
	public class TableTypeValueWrap
	{
        public TableTypeValueWrap()
        {
            mVjiDBJbRPt2wl7USA.UNrqlvEiaD5r6WCLZt.IxiV0wQzkrJlf();
        }

        public static void Register(IntPtr L)
		{
			LuaMethod[] luaMethods = new LuaMethod[] {
				new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(157220), New),
				new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(157230), GetClassType),
			};
			LuaField[] luaFields = new LuaField[] {
				new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(10074), get_type, set_type),
				new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(10086), get_value, set_value),
			};

			LuaManager.RegisterLib(L, "Client.TableTypeValue", typeof(Client.TableTypeValue), luaMethods, luaFields, typeof(System.Object));
		}

		/// <summary>
		/// Chooses a constructor by argument count. Zero builds an empty object, and one reads a
		/// Metadata.StatUp from slot 1 for the one-argument constructor. Any other count, such as
		/// 3, raises a Lua error whose message ends with "3".
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int New(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				Client.TableTypeValue obj = new Client.TableTypeValue();
				LuaManager.Push(L, obj);
				return 1;
			}
			else if (count == 1)
			{
				// The cast throws InvalidCastException if slot 1 holds a .NET object of another
				// type.
				global::Metadata.StatUp o1 = (global::Metadata.StatUp)LuaManager.GetNetObject(L, 1);
				Client.TableTypeValue obj = new Client.TableTypeValue(o1);
				LuaManager.Push(L, obj);
				return 1;
			}
			else
			{
				LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(739382) + count);
				return 0;
			}
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int GetClassType(IntPtr L)
		{
			LuaManager.Push(L, typeof(Client.TableTypeValue));
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_type(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			
			if (o == null) {
				LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(180346));
			}

			Client.TableTypeValue obj = (Client.TableTypeValue)o;
			LuaManager.Push(L, obj.type);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_type(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			
			if (o == null) {
				LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(475104));
			}

			Client.TableTypeValue obj = (Client.TableTypeValue)o;
			// The int cast truncates fractional numbers, so 4.9 is stored as 4.
			obj.type = (int)LuaManager.GetNumber(L, 3);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_value(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			
			if (o == null) {
				LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(380292));
			}

			Client.TableTypeValue obj = (Client.TableTypeValue)o;
			LuaManager.Push(L, obj.value);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_value(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			
			if (o == null) {
				LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(380366));
			}

			Client.TableTypeValue obj = (Client.TableTypeValue)o;
			// The number is narrowed to Single, which keeps about seven significant digits. For
			// example, 123456789 is stored as 123456792, and 0.1 becomes the nearest float rather
			// than the exact double.
			obj.value = (global::System.Single)LuaManager.GetNumber(L, 3);
			return 0;
		}

		
	}
}
