/*
 * Exposes UnityEngine.Object to Lua: the lifetime calls Destroy, DestroyImmediate and
 * DontDestroyOnLoad, cloning, type-based searches, identity and text queries, and the name and
 * hideFlags fields, with System.Object as the base. Methods take the target from slot 1 through
 * GetNetObject and cast it to the Unity type. The field callbacks instead use GetLuaObject at slot
 * 1 and, for setters, the value at slot 3. Every method picks its overload by argument count and
 * raises a Lua error, with the count appended, for any other count.
 */
using System;
using Lua;
using LuaInterface;

namespace Lua.AutoWrap
{
	/// <summary>
	/// Binds UnityEngine.Object for scripts: names, ids, cloning, finding and destroying objects.
	/// </summary>
	public class UnityObjectWrap
	{
		public static void Register(IntPtr L)
		{
			LuaMethod[] methods = new LuaMethod[]
			{
				new LuaMethod("New", New),
				new LuaMethod("GetClassType", GetClassType),
				new LuaMethod("Destroy", Destroy),
				new LuaMethod("DestroyImmediate", DestroyImmediate),
				new LuaMethod("DontDestroyOnLoad", DontDestroyOnLoad),
				new LuaMethod("Instantiate", Instantiate),
				new LuaMethod("FindObjectOfType", FindObjectOfType),
				new LuaMethod("FindObjectsOfType", FindObjectsOfType),
				new LuaMethod("GetInstanceID", GetInstanceID),
				new LuaMethod("Equals", Equals),
				new LuaMethod("ToString", ToString),
			};
			LuaField[] fields = new LuaField[]
			{
				new LuaField("name", get_name, set_name),
				new LuaField("hideFlags", get_hideFlags, set_hideFlags),
			};
			LuaManager.RegisterLib(L, "UnityEngine.Object", typeof(UnityEngine.Object), methods, fields, typeof(object));
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int New(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				UnityEngine.Object obj = new UnityEngine.Object();
				LuaManager.Push(L, obj);
				return 1;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: UnityEngine.Object.New" + count);
				return 0;
			}
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int GetClassType(IntPtr L)
		{
			LuaManager.Push(L, typeof(UnityEngine.Object));
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int Destroy(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			// One argument destroys the object; a second number delays destruction by that many
			// seconds, so Destroy(obj, 2.5) acts 2.5 seconds later. Neither form pushes a result.
			if (count == 1)
			{
				// A non-null value that is not a UnityEngine.Object makes this cast throw
				// InvalidCastException.
				UnityEngine.Object arg0 = (UnityEngine.Object)LuaManager.GetNetObject(L, 1);
				UnityEngine.Object.Destroy(arg0);
				return 0;
			}
			else if (count == 2)
			{
				UnityEngine.Object arg0 = (UnityEngine.Object)LuaManager.GetNetObject(L, 1);
				float arg1 = (float)LuaManager.GetNumber(L, 2);
				UnityEngine.Object.Destroy(arg0, arg1);
				return 0;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: UnityEngine.Object.Destroy" + count);
				return 0;
			}
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int DestroyImmediate(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				UnityEngine.Object arg0 = (UnityEngine.Object)LuaManager.GetNetObject(L, 1);
				// Destroys the object at once, instead of at the end of the frame as Destroy does.
				UnityEngine.Object.DestroyImmediate(arg0);
				return 0;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: UnityEngine.Object.DestroyImmediate" + count);
				return 0;
			}
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int DontDestroyOnLoad(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				UnityEngine.Object arg0 = (UnityEngine.Object)LuaManager.GetNetObject(L, 1);
				// Keeps the object alive across scene loads; no result is pushed.
				UnityEngine.Object.DontDestroyOnLoad(arg0);
				return 0;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: UnityEngine.Object.DontDestroyOnLoad" + count);
				return 0;
			}
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int Instantiate(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			// The count chooses the overload. One argument clones the original; two parent the
			// clone under the Transform in slot 2; three place it at the Vector3 in slot 2 with
			// the Quaternion rotation in slot 3.
			if (count == 1)
			{
				UnityEngine.Object arg0 = (UnityEngine.Object)LuaManager.GetNetObject(L, 1);
				LuaManager.Push(L, UnityEngine.Object.Instantiate(arg0));
				return 1;
			}
			else if (count == 2)
			{
				UnityEngine.Object arg0 = (UnityEngine.Object)LuaManager.GetNetObject(L, 1);
				// Slot 2 must hold a Transform; any other non-null object makes the cast throw.
				UnityEngine.Transform arg1 = (UnityEngine.Transform)LuaManager.GetNetObject(L, 2);
				LuaManager.Push(L, UnityEngine.Object.Instantiate(arg0, arg1));
				return 1;
			}
			else if (count == 3)
			{
				UnityEngine.Object arg0 = (UnityEngine.Object)LuaManager.GetNetObject(L, 1);
				UnityEngine.Vector3 arg1 = LuaManager.GetVector3(L, 2);
				UnityEngine.Quaternion arg2 = LuaManager.GetQuaternion(L, 3);
				LuaManager.Push(L, UnityEngine.Object.Instantiate(arg0, arg1, arg2));
				return 1;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: UnityEngine.Object.Instantiate" + count);
				return 0;
			}
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int FindObjectOfType(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				// The argument is cast to Type, so scripts pass a type object, such as the one
				// LightWrap's GetClassType pushes.
				Type arg0 = (Type)LuaManager.GetNetObject(L, 1);
				LuaManager.Push(L, UnityEngine.Object.FindObjectOfType(arg0));
				return 1;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: UnityEngine.Object.FindObjectOfType" + count);
				return 0;
			}
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int FindObjectsOfType(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				// Every matching active object found is pushed together as one array value.
				Type arg0 = (Type)LuaManager.GetNetObject(L, 1);
				LuaManager.Push(L, UnityEngine.Object.FindObjectsOfType(arg0));
				return 1;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: UnityEngine.Object.FindObjectsOfType" + count);
				return 0;
			}
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int GetInstanceID(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				UnityEngine.Object obj = (UnityEngine.Object)LuaManager.GetNetObject(L, 1);
				// Unity keeps this ID unique among loaded objects.
				LuaManager.Push(L, obj.GetInstanceID());
				return 1;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: UnityEngine.Object.GetInstanceID" + count);
				return 0;
			}
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int Equals(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				UnityEngine.Object obj = (UnityEngine.Object)LuaManager.GetNetObject(L, 1);
				object arg0 = LuaManager.GetNetObject(L, 2);
				// obj has the UnityEngine.Object type, so obj != null uses Unity's overloaded
				// operator and a destroyed object counts as null. arg0 is a plain object, so arg0
				// == null compares references. Passing the same destroyed object twice therefore
				// gives false.
				LuaManager.Push(L, obj != null ? obj.Equals(arg0) : arg0 == null);
				return 1;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: UnityEngine.Object.Equals" + count);
				return 0;
			}
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int ToString(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				UnityEngine.Object obj = (UnityEngine.Object)LuaManager.GetNetObject(L, 1);
				LuaManager.Push(L, obj.ToString());
				return 1;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: UnityEngine.Object.ToString" + count);
				return 0;
			}
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_name(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			if (o == null)
			{
				LuaDLL.luaL_error(L, "unknown member name name");
			}
			UnityEngine.Object obj = (UnityEngine.Object)o;
			LuaManager.Push(L, obj.name);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_name(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			if (o == null)
			{
				LuaDLL.luaL_error(L, "unknown member name name");
			}
			UnityEngine.Object obj = (UnityEngine.Object)o;
			obj.name = LuaManager.GetString(L, 3);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_hideFlags(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			if (o == null)
			{
				LuaDLL.luaL_error(L, "unknown member name hideFlags");
			}
			UnityEngine.Object obj = (UnityEngine.Object)o;
			// HideFlags is a flags enum pushed as its integer, so combined flags arrive as one
			// summed number.
			LuaManager.Push(L, (int)obj.hideFlags);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_hideFlags(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			if (o == null)
			{
				LuaDLL.luaL_error(L, "unknown member name hideFlags");
			}
			UnityEngine.Object obj = (UnityEngine.Object)o;
			// The number is cast straight to HideFlags, and bits that match no named flag are kept
			// as given.
			obj.hideFlags = (UnityEngine.HideFlags)(int)LuaManager.GetNumber(L, 3);
			return 0;
		}
	}
}
