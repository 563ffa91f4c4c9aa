/*
 * Exposes UnityEngine.MonoBehaviour to Lua scripts. Register builds a table of named C# callbacks
 * and one property accessor pair, then hands them to LuaManager.RegisterLib together with the
 * MonoBehaviour and Behaviour types. Each callback follows the same pattern. It reads how many
 * values sit on the Lua stack and picks a Unity overload by that count, sometimes also by
 * CheckTypes. It fetches the target object from stack index 1, makes the call, pushes any result
 * and returns how many results it pushed. An unmatched count goes to luaL_error.
 */
using System;
using Lua;
using LuaInterface;

namespace Lua.AutoWrap {
	public class MonoBehaviourWrap {
		public static void Register(IntPtr L) {
                        // Each entry pairs the name Lua code will use with the static callback
                        // that serves it. The names copy Unity's own method names, so script calls
                        // read like the C# API.
                        LuaMethod[] methods = new LuaMethod[]
                        {
				new LuaMethod("New", New),
				new LuaMethod("GetClassType", GetClassType),
                        
                                new LuaMethod("CancelInvoke", CancelInvoke),
                                new LuaMethod("Invoke", Invoke),
                                new LuaMethod("InvokeRepeating", InvokeRepeating),
                                new LuaMethod("IsInvoking", IsInvoking),
                                new LuaMethod("print", print),
                                new LuaMethod("StartCoroutine", StartCoroutine),
                                new LuaMethod("StartCoroutine_Auto", StartCoroutine_Auto),
                                new LuaMethod("StopAllCoroutines", StopAllCoroutines),
                                new LuaMethod("StopCoroutine", StopCoroutine),
		        };

                        // useGUILayout is the only property exposed, with get_useGUILayout and
                        // set_useGUILayout as its reader and writer.
                        LuaField[] fields = new LuaField[]
                        {
		                new LuaField("useGUILayout", get_useGUILayout, set_useGUILayout),
		        };

                        // The Behaviour type is passed as the final argument next to the
                        // MonoBehaviour type and both tables.
                        LuaManager.RegisterLib(L, "UnityEngine.MonoBehaviour", typeof(UnityEngine.MonoBehaviour), methods, fields, typeof(UnityEngine.Behaviour));
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int New(IntPtr L)
		{
			// lua_gettop gives the number of arguments, and only a call with zero arguments
			// constructs an object.
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				UnityEngine.MonoBehaviour obj = new UnityEngine.MonoBehaviour();
				LuaManager.Push(L, obj);
				return 1;
			}
			else
			{
                        	// The count is appended with no separator, so a call with one argument
                        	// reports "...UnityEngine.MonoBehaviour.New1".
                        	LuaDLL.luaL_error(L, "invalid arguments to method: UnityEngine.MonoBehaviour.New" + count);
				return 0;
			}
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int GetClassType(IntPtr L)
		{
			// Pushes the System.Type object itself as the single return value.
			LuaManager.Push(L, typeof(UnityEngine.MonoBehaviour));
			return 1;
		}


		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int CancelInvoke(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			// A count of 1 means only the object was passed, so every pending Invoke is cancelled.
			// A count of 2 cancels only the one named by the string at index 2.
			if (count == 1)
			{
				UnityEngine.MonoBehaviour obj = (UnityEngine.MonoBehaviour)LuaManager.GetNetObject(L, 1);
				obj.CancelInvoke();
				return 0;
			}
			else if (count == 2)
			{
				UnityEngine.MonoBehaviour obj = (UnityEngine.MonoBehaviour)LuaManager.GetNetObject(L, 1);
				string arg0 = LuaManager.GetString(L, 2);
				obj.CancelInvoke(arg0);
				return 0;
			}
			else
			{
                        	LuaDLL.luaL_error(L, "invalid arguments to method: UnityEngine.MonoBehaviour.CancelInvoke" + count);
				return 0;
			}
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int Invoke(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			// Exactly three values are expected: the object, the method name and the delay. For
			// example, (obj, "Fire", 2) gives a count of 3. The Lua number arrives as a double and
			// is narrowed to float.
			if (count == 3)
			{
				UnityEngine.MonoBehaviour obj = (UnityEngine.MonoBehaviour)LuaManager.GetNetObject(L, 1);
				string arg0 = LuaManager.GetString(L, 2);
				float arg1 = (float)LuaManager.GetNumber(L, 3);
				obj.Invoke(arg0, arg1);
				return 0;
			}
			else
			{
                        	LuaDLL.luaL_error(L, "invalid arguments to method: UnityEngine.MonoBehaviour.Invoke" + count);
				return 0;
			}
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int InvokeRepeating(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			// Four slots are expected: the object, the method name, the initial delay and the
			// repeat interval, both of the latter narrowed to float.
			if (count == 4)
			{
				UnityEngine.MonoBehaviour obj = (UnityEngine.MonoBehaviour)LuaManager.GetNetObject(L, 1);
				string arg0 = LuaManager.GetString(L, 2);
				float arg1 = (float)LuaManager.GetNumber(L, 3);
				float arg2 = (float)LuaManager.GetNumber(L, 4);
				obj.InvokeRepeating(arg0, arg1, arg2);
				return 0;
			}
			else
			{
                        	LuaDLL.luaL_error(L, "invalid arguments to method: UnityEngine.MonoBehaviour.InvokeRepeating" + count);
				return 0;
			}
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int IsInvoking(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			// Both branches push one boolean and return 1. The one-argument form asks about any
			// pending invoke, and the two-argument form asks about a named method.
			if (count == 1)
			{
				UnityEngine.MonoBehaviour obj = (UnityEngine.MonoBehaviour)LuaManager.GetNetObject(L, 1);
				bool o = obj.IsInvoking();
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 2)
			{
				UnityEngine.MonoBehaviour obj = (UnityEngine.MonoBehaviour)LuaManager.GetNetObject(L, 1);
				string arg0 = LuaManager.GetString(L, 2);
				bool o = obj.IsInvoking(arg0);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else
			{
                        	LuaDLL.luaL_error(L, "invalid arguments to method: UnityEngine.MonoBehaviour.IsInvoking" + count);
				return 0;
			}
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int print(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			// print is static, so index 1 holds the value to log rather than a MonoBehaviour. Any
			// object type is accepted.
			if (count == 1)
			{
				object arg0 = LuaManager.GetNetObject(L, 1);
				UnityEngine.MonoBehaviour.print(arg0);
				return 0;
			}
			else
			{
                        	LuaDLL.luaL_error(L, "invalid arguments to method: UnityEngine.MonoBehaviour.print" + count);
				return 0;
			}
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int StartCoroutine(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			// Two overloads take two arguments, so CheckTypes, which starts at index 1, picks the
			// string form when slot 2 is a string. Any other second value falls to the IEnumerator
			// branch. There an explicit cast throws InvalidCastException if the object does not
			// implement IEnumerator.
			if (count == 2 && LuaManager.CheckTypes(L, 1, typeof(UnityEngine.MonoBehaviour), typeof(string)))
			{
				UnityEngine.MonoBehaviour obj = (UnityEngine.MonoBehaviour)LuaManager.GetNetObject(L, 1);
				string arg0 = LuaManager.GetString(L, 2);
				UnityEngine.Coroutine o = obj.StartCoroutine(arg0);
				LuaManager.Push(L, o);
				return 1;
			}
			else if (count == 2)
			{
				UnityEngine.MonoBehaviour obj = (UnityEngine.MonoBehaviour)LuaManager.GetNetObject(L, 1);
				System.Collections.IEnumerator arg0 = (System.Collections.IEnumerator)LuaManager.GetNetObject(L, 2);
				UnityEngine.Coroutine o = obj.StartCoroutine(arg0);
				LuaManager.Push(L, o);
				return 1;
			}
			else if (count == 3)
			{
				// The third value is passed unchanged as the argument of the named coroutine
				// method.
				UnityEngine.MonoBehaviour obj = (UnityEngine.MonoBehaviour)LuaManager.GetNetObject(L, 1);
				string arg0 = LuaManager.GetString(L, 2);
				object arg1 = LuaManager.GetNetObject(L, 3);
				UnityEngine.Coroutine o = obj.StartCoroutine(arg0, arg1);
				LuaManager.Push(L, o);
				return 1;
			}
			else
			{
                        	LuaDLL.luaL_error(L, "invalid arguments to method: UnityEngine.MonoBehaviour.StartCoroutine" + count);
				return 0;
			}
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int StartCoroutine_Auto(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			// Only the IEnumerator form exists here, so no type check is made before the cast.
			if (count == 2)
			{
				UnityEngine.MonoBehaviour obj = (UnityEngine.MonoBehaviour)LuaManager.GetNetObject(L, 1);
				System.Collections.IEnumerator arg0 = (System.Collections.IEnumerator)LuaManager.GetNetObject(L, 2);
				UnityEngine.Coroutine o = obj.StartCoroutine_Auto(arg0);
				LuaManager.Push(L, o);
				return 1;
			}
			else
			{
                        	LuaDLL.luaL_error(L, "invalid arguments to method: UnityEngine.MonoBehaviour.StartCoroutine_Auto" + count);
				return 0;
			}
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int StopAllCoroutines(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			// Takes only the object and returns nothing.
			if (count == 1)
			{
				UnityEngine.MonoBehaviour obj = (UnityEngine.MonoBehaviour)LuaManager.GetNetObject(L, 1);
				obj.StopAllCoroutines();
				return 0;
			}
			else
			{
                        	LuaDLL.luaL_error(L, "invalid arguments to method: UnityEngine.MonoBehaviour.StopAllCoroutines" + count);
				return 0;
			}
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int StopCoroutine(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			// The order of checks matters. A Coroutine handle is tested first, then an
			// IEnumerator. Only if neither matches is slot 2 read as a method name with GetString.
			// Without the earlier checks, every two-argument call would take the string branch.
			if (count == 2 && LuaManager.CheckTypes(L, 1, typeof(UnityEngine.MonoBehaviour), typeof(UnityEngine.Coroutine)))
			{
				UnityEngine.MonoBehaviour obj = (UnityEngine.MonoBehaviour)LuaManager.GetNetObject(L, 1);
				UnityEngine.Coroutine arg0 = (UnityEngine.Coroutine)LuaManager.GetNetObject(L, 2);
				obj.StopCoroutine(arg0);
				return 0;
			}
			else if (count == 2 && LuaManager.CheckTypes(L, 1, typeof(UnityEngine.MonoBehaviour), typeof(System.Collections.IEnumerator)))
			{
				UnityEngine.MonoBehaviour obj = (UnityEngine.MonoBehaviour)LuaManager.GetNetObject(L, 1);
				System.Collections.IEnumerator arg0 = (System.Collections.IEnumerator)LuaManager.GetNetObject(L, 2);
				obj.StopCoroutine(arg0);
				return 0;
			}
			else if (count == 2)
			{
				UnityEngine.MonoBehaviour obj = (UnityEngine.MonoBehaviour)LuaManager.GetNetObject(L, 1);
				string arg0 = LuaManager.GetString(L, 2);
				obj.StopCoroutine(arg0);
				return 0;
			}
			else
			{
                        	LuaDLL.luaL_error(L, "invalid arguments to method: UnityEngine.MonoBehaviour.StopCoroutine" + count);
				return 0;
			}
		}


		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_useGUILayout(IntPtr L)
		{
			// Reads the object with GetLuaObject instead of GetNetObject, and a nil receiver is
			// reported through luaL_error before the cast.
			object o = LuaManager.GetLuaObject(L, 1);

                        if (o == null) {
				LuaDLL.luaL_error(L, "attempt to index useGUILayout on a nil value");
                        }

			UnityEngine.MonoBehaviour obj = (UnityEngine.MonoBehaviour)o;
			LuaManager.Push(L, obj.useGUILayout);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_useGUILayout(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

                        if (o == null) {
				LuaDLL.luaL_error(L, "attempt to index useGUILayout on a nil value");
                        }

			UnityEngine.MonoBehaviour obj = (UnityEngine.MonoBehaviour)o;
			// The new value is read from stack index 3, not 2, so the setter expects the object,
			// then one other slot, then the value. Index 2 is not read here.
			obj.useGUILayout = LuaManager.GetBoolean(L, 3);
			return 0;
		}
	}
}
