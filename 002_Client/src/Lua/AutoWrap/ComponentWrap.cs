/*
 * Exposes UnityEngine.Component to Lua scripts. Register builds two tables and hands them to
 * LuaManager.RegisterLib under "UnityEngine.Component", with UnityEngine.Object given as the
 * parent type: one maps names to method callbacks, the other maps field names to accessor
 * callbacks. Each callback reads its arguments from the Lua stack, with the component itself in
 * slot 1. It picks a C# overload by the argument count and, where two overloads share a count, by
 * a CheckTypes test on the argument types. Results go back through LuaManager.Push or
 * lua_pushboolean, and the returned int tells Lua how many values were pushed. A wrong argument
 * count ends in luaL_error with a message naming the method.
 */
using System;
using System.Collections.Generic;
using Lua;
using LuaInterface;

namespace Lua.AutoWrap
{
    public class ComponentWrap
    {
        public ComponentWrap() {}

        /// <summary>
        /// Must run against a Lua state before scripts touch UnityEngine.Component. Each entry
        /// pairs the name a script calls with a static callback, so renaming a string here changes
        /// what Lua code must write.
        /// </summary>
        public static void Register(IntPtr L)
        {
            LuaMethod[] funcs = new LuaMethod[] {
                new LuaMethod("New", New),
                new LuaMethod("GetClassType", GetClassType),
                new LuaMethod("BroadcastMessage", BroadcastMessage),
				new LuaMethod("CompareTag", CompareTag),
				new LuaMethod("GetComponent", GetComponent),
				new LuaMethod("GetComponentEx", GetComponentEx),
				new LuaMethod("GetComponentInChildren", GetComponentInChildren),
				new LuaMethod("GetComponentInParent", GetComponentInParent),
				new LuaMethod("GetComponents", GetComponents),
				new LuaMethod("GetComponentsInChildren", GetComponentsInChildren),
				new LuaMethod("GetComponentsInParent", GetComponentsInParent),
				new LuaMethod("HasValue", HasValue),
				new LuaMethod("SendMessage", SendMessage),
				new LuaMethod("SendMessageUpwards", SendMessageUpwards),
				new LuaMethod("SetActiveEx", SetActiveEx),
            };

            // Each field entry pairs a getter with a setter. transform and gameObject get null
            // setters, so tag is the only one given a setter.
            LuaField[] fields = new LuaField[] {
                new LuaField("transform", get_transform, null),
				new LuaField("gameObject", get_gameObject, null),
				new LuaField("tag", get_tag, set_tag),
            };
            
            LuaManager.RegisterLib(L, "UnityEngine.Component", typeof(UnityEngine.Component), funcs, fields, typeof(UnityEngine.Object));
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int New(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            // lua_gettop gives the number of arguments on the stack, so New accepts only a bare
            // call with no arguments. Any other count is reported through luaL_error.
            if (count == 0)
            {
                UnityEngine.Component obj = new UnityEngine.Component();
                LuaManager.Push(L, obj);
                return 1;
            }
            else
            {
                LuaDLL.luaL_error(L, "Component.New do not have " + count);
                return 0;
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int GetClassType(IntPtr L)
        {
			// The pushed System.Type can be passed back as the Type argument of GetComponent,
			// GetComponents and the other lookups below, which cast slot 2 to System.Type.
			LuaManager.Push(L, typeof(UnityEngine.Component));
			return 1;
		}

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int BroadcastMessage(IntPtr L)
        {
			int count = LuaDLL.lua_gettop(L);
			
			// Two arguments, the component and a method name, are taken without a type check and
			// go to the name-only overload.
			if (count == 2)
			{
				UnityEngine.Component obj = (UnityEngine.Component)(LuaManager.GetNetObject(L, 1));
				string arg0 = LuaManager.GetString(L, 2);
				obj.BroadcastMessage(arg0);
				return 0;
			}
			else if (count == 3 && LuaManager.CheckTypes(L, 1, typeof(UnityEngine.Component), typeof(string), typeof(int)))
			{
				// Reached when CheckTypes sees an int third argument, which is then truncated and
				// cast to SendMessageOptions. For example, comp:BroadcastMessage("OnHit", 1) sends
				// with option value 1. This branch must stay ahead of the plain three-argument
				// branch, which would otherwise deliver the number as the message parameter.
				UnityEngine.Component obj = (UnityEngine.Component)(LuaManager.GetNetObject(L, 1));
				string arg0 = LuaManager.GetString(L, 2);
				UnityEngine.SendMessageOptions arg1 = (UnityEngine.SendMessageOptions)(int)LuaManager.GetNumber(L, 3);
				obj.BroadcastMessage(arg0, arg1);
				return 0;
			}
			else if (count == 3)
			{
				// Any other third argument, such as a table or userdata, is fetched as a plain
				// object and delivered as the message parameter.
				UnityEngine.Component obj = (UnityEngine.Component)(LuaManager.GetNetObject(L, 1));
				string arg0 = LuaManager.GetString(L, 2);
				object arg1 = LuaManager.GetNetObject(L, 3);
				obj.BroadcastMessage(arg0, arg1);
				return 0;
			}
			else if (count == 4)
			{
				// With four arguments no type check is made: slot 3 is the message parameter, and
				// slot 4 is truncated to int and cast to SendMessageOptions.
				UnityEngine.Component obj = (UnityEngine.Component)(LuaManager.GetNetObject(L, 1));
				string arg0 = LuaManager.GetString(L, 2);
				object arg1 = LuaManager.GetNetObject(L, 3);
				UnityEngine.SendMessageOptions arg2 = (UnityEngine.SendMessageOptions)(int)LuaManager.GetNumber(L, 4);
				obj.BroadcastMessage(arg0, arg1, arg2);
				return 0;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: UnityEngine.Component.BroadcastMessage" + count);
				return 0;
			}
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int CompareTag(IntPtr L)
        {
			int count = LuaDLL.lua_gettop(L);
			
			if (count == 2)
			{
				// Needs exactly the component and a tag string. The boolean result is pushed, so
				// the call yields one value to Lua.
				UnityEngine.Component obj = (UnityEngine.Component)(LuaManager.GetNetObject(L, 1));
				string arg0 = LuaManager.GetString(L, 2);
				bool o = obj.CompareTag(arg0);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: UnityEngine.Component.CompareTag" + count);
				return 0;
			}
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int GetComponent(IntPtr L)
        {
			int count = LuaDLL.lua_gettop(L);
			
			if (count == 2 && LuaManager.CheckTypes(L, 1, typeof(UnityEngine.Component), typeof(string)))
			{
				// A string second argument selects the by-name overload, as in
				// comp:GetComponent("Rigidbody"). The branch order matters because the fallback
				// below casts slot 2 to System.Type.
				UnityEngine.Component obj = (UnityEngine.Component)(LuaManager.GetNetObject(L, 1));
				string arg0 = LuaManager.GetString(L, 2);
				UnityEngine.Component o = obj.GetComponent(arg0);
				LuaManager.Push(L, o);
				return 1;
			}
			else if (count == 2)
			{
				// Any non-string second argument must be a System.Type object, such as the value
				// GetClassType pushes; any other value makes this cast throw InvalidCastException.
				UnityEngine.Component obj = (UnityEngine.Component)(LuaManager.GetNetObject(L, 1));
				System.Type arg0 = (System.Type)LuaManager.GetNetObject(L, 2);
				UnityEngine.Component o = obj.GetComponent(arg0);
				LuaManager.Push(L, o);
				return 1;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: UnityEngine.Component.GetComponent" + count);
				return 0;
			}
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int GetComponentEx(IntPtr L)
        {
			int count = LuaDLL.lua_gettop(L);
			
			if (count == 2)
			{
				// Unlike GetComponent, no string form is offered. Slot 2 is always cast to
				// System.Type before being passed with the component to
				// Unique.ExtendedComponent.GetComponentEx.
				UnityEngine.Component obj = (UnityEngine.Component)(LuaManager.GetNetObject(L, 1));
				System.Type arg0 = (System.Type)LuaManager.GetNetObject(L, 2);
				UnityEngine.Component o = Unique.ExtendedComponent.GetComponentEx(obj, arg0);
				LuaManager.Push(L, o);
				return 1;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Unique.ExtendedComponent.GetComponentEx" + count);
				return 0;
			}
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int GetComponentInChildren(IntPtr L)
        {
			int count = LuaDLL.lua_gettop(L);
			
			if (count == 2)
			{
				UnityEngine.Component obj = (UnityEngine.Component)(LuaManager.GetNetObject(L, 1));
				System.Type arg0 = (System.Type)LuaManager.GetNetObject(L, 2);
				UnityEngine.Component o = obj.GetComponentInChildren(arg0);
				LuaManager.Push(L, o);
				return 1;
			}
			else if (count == 3)
			{
				// The third argument is read with GetBoolean and forwarded as the includeInactive
				// flag of GetComponentInChildren(Type, bool).
				UnityEngine.Component obj = (UnityEngine.Component)(LuaManager.GetNetObject(L, 1));
				System.Type arg0 = (System.Type)LuaManager.GetNetObject(L, 2);
				bool arg1 = LuaManager.GetBoolean(L, 3);
				UnityEngine.Component o = obj.GetComponentInChildren(arg0, arg1);
				LuaManager.Push(L, o);
				return 1;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: UnityEngine.Component.GetComponentInChildren" + count);
				return 0;
			}
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int GetComponentInParent(IntPtr L)
        {
			int count = LuaDLL.lua_gettop(L);
			
			if (count == 2)
			{
				// Only the Type form is wrapped here; a third argument is rejected by the count
				// check.
				UnityEngine.Component obj = (UnityEngine.Component)(LuaManager.GetNetObject(L, 1));
				System.Type arg0 = (System.Type)LuaManager.GetNetObject(L, 2);
				UnityEngine.Component o = obj.GetComponentInParent(arg0);
				LuaManager.Push(L, o);
				return 1;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: UnityEngine.Component.GetComponentInParent" + count);
				return 0;
			}
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int GetComponents(IntPtr L)
        {
			int count = LuaDLL.lua_gettop(L);
			
			if (count == 2)
			{
				UnityEngine.Component obj = (UnityEngine.Component)(LuaManager.GetNetObject(L, 1));
				System.Type arg0 = (System.Type)LuaManager.GetNetObject(L, 2);
				// The whole array is pushed as one value, so Lua receives a single result holding
				// every match.
				UnityEngine.Component[] o = obj.GetComponents(arg0);
				LuaManager.Push(L, o);
				return 1;
			}
			else if (count == 3)
			{
				// With three arguments, results are written into the List<Component> passed from
				// Lua instead of a new array. Nothing is pushed, and the caller reads the list
				// object it supplied.
				UnityEngine.Component obj = (UnityEngine.Component)(LuaManager.GetNetObject(L, 1));
				System.Type arg0 = (System.Type)LuaManager.GetNetObject(L, 2);
				List<UnityEngine.Component> arg1 = (List<UnityEngine.Component>)LuaManager.GetNetObject(L, 3);
				obj.GetComponents(arg0, arg1);
				return 0;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: UnityEngine.Component.GetComponents" + count);
				return 0;
			}
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int GetComponentsInChildren(IntPtr L)
        {
			int count = LuaDLL.lua_gettop(L);
			
			if (count == 2)
			{
				UnityEngine.Component obj = (UnityEngine.Component)(LuaManager.GetNetObject(L, 1));
				System.Type arg0 = (System.Type)LuaManager.GetNetObject(L, 2);
				UnityEngine.Component[] o = obj.GetComponentsInChildren(arg0);
				LuaManager.Push(L, o);
				return 1;
			}
			else if (count == 3)
			{
				UnityEngine.Component obj = (UnityEngine.Component)(LuaManager.GetNetObject(L, 1));
				System.Type arg0 = (System.Type)LuaManager.GetNetObject(L, 2);
				// The boolean in slot 3 becomes the includeInactive flag; the resulting array is
				// pushed as one value.
				bool arg1 = LuaManager.GetBoolean(L, 3);
				UnityEngine.Component[] o = obj.GetComponentsInChildren(arg0, arg1);
				LuaManager.Push(L, o);
				return 1;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: UnityEngine.Component.GetComponentsInChildren" + count);
				return 0;
			}
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int GetComponentsInParent(IntPtr L)
        {
			int count = LuaDLL.lua_gettop(L);
			
			if (count == 2)
			{
				UnityEngine.Component obj = (UnityEngine.Component)(LuaManager.GetNetObject(L, 1));
				System.Type arg0 = (System.Type)LuaManager.GetNetObject(L, 2);
				UnityEngine.Component[] o = obj.GetComponentsInParent(arg0);
				LuaManager.Push(L, o);
				return 1;
			}
			else if (count == 3)
			{
				UnityEngine.Component obj = (UnityEngine.Component)(LuaManager.GetNetObject(L, 1));
				System.Type arg0 = (System.Type)LuaManager.GetNetObject(L, 2);
				// Same shape as GetComponentsInChildren: slot 3 is read as a boolean and forwarded
				// as the second parameter.
				bool arg1 = LuaManager.GetBoolean(L, 3);
				UnityEngine.Component[] o = obj.GetComponentsInParent(arg0, arg1);
				LuaManager.Push(L, o);
				return 1;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: UnityEngine.Component.GetComponentsInParent" + count);
				return 0;
			}
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int HasValue(IntPtr L)
        {
			int count = LuaDLL.lua_gettop(L);
			
			if (count == 1)
			{
				UnityEngine.Component obj = (UnityEngine.Component)(LuaManager.GetNetObject(L, 1));
				// Delegates to Unique.UIEngine.ExtendedComponent, a different class from the
				// Unique.ExtendedComponent used by GetComponentEx and SetActiveEx. The boolean it
				// returns is pushed as one result.
				bool o = Unique.UIEngine.ExtendedComponent.HasValue(obj);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Unique.UIEngine.ExtendedComponent.HasValue" + count);
				return 0;
			}
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int SendMessage(IntPtr L)
        {
			int count = LuaDLL.lua_gettop(L);
			
			if (count == 2)
			{
				UnityEngine.Component obj = (UnityEngine.Component)(LuaManager.GetNetObject(L, 1));
				string arg0 = LuaManager.GetString(L, 2);
				obj.SendMessage(arg0);
				return 0;
			}
			else if (count == 3 && LuaManager.CheckTypes(L, 1, typeof(UnityEngine.Component), typeof(string), typeof(int)))
			{
				// Same dispatch as BroadcastMessage: an int third argument becomes
				// SendMessageOptions. This branch has to come before the untyped three-argument
				// branch below.
				UnityEngine.Component obj = (UnityEngine.Component)(LuaManager.GetNetObject(L, 1));
				string arg0 = LuaManager.GetString(L, 2);
				UnityEngine.SendMessageOptions arg1 = (UnityEngine.SendMessageOptions)(int)LuaManager.GetNumber(L, 3);
				obj.SendMessage(arg0, arg1);
				return 0;
			}
			else if (count == 3)
			{
				UnityEngine.Component obj = (UnityEngine.Component)(LuaManager.GetNetObject(L, 1));
				string arg0 = LuaManager.GetString(L, 2);
				// A non-int third argument is passed through as the message parameter object.
				object arg1 = LuaManager.GetNetObject(L, 3);
				obj.SendMessage(arg0, arg1);
				return 0;
			}
			else if (count == 4)
			{
				UnityEngine.Component obj = (UnityEngine.Component)(LuaManager.GetNetObject(L, 1));
				string arg0 = LuaManager.GetString(L, 2);
				object arg1 = LuaManager.GetNetObject(L, 3);
				UnityEngine.SendMessageOptions arg2 = (UnityEngine.SendMessageOptions)(int)LuaManager.GetNumber(L, 4);
				obj.SendMessage(arg0, arg1, arg2);
				return 0;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: UnityEngine.Component.SendMessage" + count);
				return 0;
			}
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int SendMessageUpwards(IntPtr L)
        {
			int count = LuaDLL.lua_gettop(L);
			
			if (count == 2)
			{
				UnityEngine.Component obj = (UnityEngine.Component)(LuaManager.GetNetObject(L, 1));
				string arg0 = LuaManager.GetString(L, 2);
				obj.SendMessageUpwards(arg0);
				return 0;
			}
			else if (count == 3 && LuaManager.CheckTypes(L, 1, typeof(UnityEngine.Component), typeof(string), typeof(int)))
			{
				UnityEngine.Component obj = (UnityEngine.Component)(LuaManager.GetNetObject(L, 1));
				string arg0 = LuaManager.GetString(L, 2);
				// Same typed three-argument case as in SendMessage, kept ahead of the untyped one
				// for the same reason.
				UnityEngine.SendMessageOptions arg1 = (UnityEngine.SendMessageOptions)(int)LuaManager.GetNumber(L, 3);
				obj.SendMessageUpwards(arg0, arg1);
				return 0;
			}
			else if (count == 3)
			{
				UnityEngine.Component obj = (UnityEngine.Component)(LuaManager.GetNetObject(L, 1));
				string arg0 = LuaManager.GetString(L, 2);
				object arg1 = LuaManager.GetNetObject(L, 3);
				obj.SendMessageUpwards(arg0, arg1);
				return 0;
			}
			else if (count == 4)
			{
				UnityEngine.Component obj = (UnityEngine.Component)(LuaManager.GetNetObject(L, 1));
				string arg0 = LuaManager.GetString(L, 2);
				object arg1 = LuaManager.GetNetObject(L, 3);
				UnityEngine.SendMessageOptions arg2 = (UnityEngine.SendMessageOptions)(int)LuaManager.GetNumber(L, 4);
				obj.SendMessageUpwards(arg0, arg1, arg2);
				return 0;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: UnityEngine.Component.SendMessageUpwards" + count);
				return 0;
			}
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int SetActiveEx(IntPtr L)
        {
			int count = LuaDLL.lua_gettop(L);
			
			if (count == 2)
			{
				UnityEngine.Component obj = (UnityEngine.Component)(LuaManager.GetNetObject(L, 1));
				// Slot 2 is read as a boolean and passed with the component to
				// Unique.ExtendedComponent.SetActiveEx. Nothing is returned to Lua.
				bool arg0 = LuaManager.GetBoolean(L, 2);
				Unique.ExtendedComponent.SetActiveEx(obj, arg0);
				return 0;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Unique.ExtendedComponent.SetActiveEx" + count);
				return 0;
			}
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_transform(IntPtr L)
        {
			// The getters fetch their target with GetLuaObject rather than GetNetObject. When slot
			// 1 yields null, they raise a Lua error naming the field being read.
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index transform on a nil value");
			}
            UnityEngine.Component obj = (UnityEngine.Component)o;
			LuaManager.Push(L, obj.transform);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_gameObject(IntPtr L)
        {
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index gameObject on a nil value");
			}
            UnityEngine.Component obj = (UnityEngine.Component)o;
			LuaManager.Push(L, obj.gameObject);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_tag(IntPtr L)
        {
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index tag on a nil value");
			}
            UnityEngine.Component obj = (UnityEngine.Component)o;
			// tag is pushed as a string value.
			LuaManager.Push(L, obj.tag);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int set_tag(IntPtr L)
        {
			object o = LuaManager.GetLuaObject(L, 1);
            if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index tag on a nil value");
			}
			UnityEngine.Component obj = (UnityEngine.Component)o;
			// The new value is read from slot 3, not slot 2, so the setter expects the component
			// in slot 1 and the value third. Changing the index would assign from the wrong slot.
			obj.tag = LuaManager.GetString(L, 3);
            return 0;
        }
    }
}
