/*
 * Exposes Unique.UIEngine.SubUIManifest to Lua with a zero-argument constructor, a type query and
 * one read-write field holding an array of UIManifest. Register passes the method and field tables
 * to LuaManager.RegisterLib under a name obtained from the string lookup. The getter reads the
 * object from slot 1; the setter reads the object from slot 1 and the value from slot 3.
 */
using System;
using Lua;
using LuaInterface;

namespace Lua.AutoWrap
{
	public class SubUIManifestWrap
	{
        public SubUIManifestWrap()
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
				new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(738902), get_subManifest, set_subManifest),
			};

			LuaManager.RegisterLib(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(738928), typeof(Unique.UIEngine.SubUIManifest), luaMethods, luaFields, typeof(System.Object));
		}

		/// <summary>
		/// Only zero arguments are accepted. Any other count raises a Lua error whose message ends
		/// with that count.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int New(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				Unique.UIEngine.SubUIManifest obj = new Unique.UIEngine.SubUIManifest();
				LuaManager.Push(L, obj);
				return 1;
			}
			else
			{
				LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(738990) + count);
				return 0;
			}
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int GetClassType(IntPtr L)
		{
			LuaManager.Push(L, typeof(Unique.UIEngine.SubUIManifest));
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_subManifest(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			
			if (o == null) {
				LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(739102));
			}

			Unique.UIEngine.SubUIManifest obj = (Unique.UIEngine.SubUIManifest)o;
			// The generic Push is typed by the element type UIManifest, while subManifest is a
			// UIManifest array, as the setter's cast shows.
			LuaManager.Push<Unique.UIEngine.UIManifest>(L, obj.subManifest);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_subManifest(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			
			if (o == null) {
				LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(739188));
			}

			Unique.UIEngine.SubUIManifest obj = (Unique.UIEngine.SubUIManifest)o;
			// Slot 3 must hold a .NET UIManifest[]. Any other object type makes the cast throw,
			// and a null result is stored as null.
			obj.subManifest = (Unique.UIEngine.UIManifest[])LuaManager.GetNetObject(L, 3);
			return 0;
		}

		
	}
}
