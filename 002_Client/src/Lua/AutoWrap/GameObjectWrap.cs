/*
 * Exposes Unity's GameObject API to Lua scripts. Register builds a table of Lua-callable static
 * functions and property accessors and hands it to LuaManager.RegisterLib under a name read from
 * StringTable. Each callback reads its arguments from the Lua stack with LuaManager helpers and
 * forwards the call to GameObject, ExtendedGameObject or GameObjectUtility. It then pushes any
 * result back and returns how many values it pushed. Overloads are told apart by argument count,
 * with type checks where two overloads take the same count. A count that matches no overload
 * raises a Lua error that includes that count.
 */
namespace Lua.AutoWrap
{
    using Lua;
    using LuaInterface;
    using System;
    using System.Collections.Generic;
    using Unique;
    using UnityEngine;

    /// <summary>
    /// Stateless binding class: it has no fields, and every member used from Lua is a static
    /// callback wired up in Register.
    /// </summary>
    public class GameObjectWrap
    {
        public GameObjectWrap()
        {
        }

        /// <summary>
        /// Builds the method table and the property table for GameObject and registers both in the
        /// Lua state L. It must run before any script uses these bindings, since until then no Lua
        /// name points at the callbacks. Both the Lua-visible names and the library name come from
        /// StringTable.Get by numeric key, so renaming a C# method here changes nothing on the Lua
        /// side.
        /// </summary>
        public static void Register(IntPtr L)
        {
            // The array is sized for exactly 25 entries (0x19), filling indices 0 through 0x18.
            // Adding a binding means growing this size as well as adding the new slot, or the
            // extra assignment throws IndexOutOfRangeException.
            LuaMethod[] methodArray = new LuaMethod[0x19];
            // Slots 0 and 1 hold the constructor-style New and GetClassType. The remaining slots
            // map instance and static GameObject methods onto their callbacks.
            methodArray[0] = new LuaMethod(StringTable.Get(0x26624), new LuaCSFunction(GameObjectWrap.New));
            methodArray[1] = new LuaMethod(StringTable.Get(0x2662E), new LuaCSFunction(GameObjectWrap.GetClassType));
            methodArray[2] = new LuaMethod(StringTable.Get(0x609DE), new LuaCSFunction(GameObjectWrap.AddComponent));
            methodArray[3] = new LuaMethod(StringTable.Get(0x4F5A6), new LuaCSFunction(GameObjectWrap.BroadcastMessage));
            methodArray[4] = new LuaMethod(StringTable.Get(0x4F5CA), new LuaCSFunction(GameObjectWrap.CompareTag));
            methodArray[5] = new LuaMethod(StringTable.Get(0x609FA), new LuaCSFunction(GameObjectWrap.CreatePrimitive));
            methodArray[6] = new LuaMethod(StringTable.Get(0x60A1C), new LuaCSFunction(GameObjectWrap.Find));
            methodArray[7] = new LuaMethod(StringTable.Get(0x60A28), new LuaCSFunction(GameObjectWrap.FindGameObjectsWithTag));
            methodArray[8] = new LuaMethod(StringTable.Get(0x60A58), new LuaCSFunction(GameObjectWrap.FindGameObjectWithTag));
            methodArray[9] = new LuaMethod(StringTable.Get(0x60A86), new LuaCSFunction(GameObjectWrap.FindWithTag));
            methodArray[10] = new LuaMethod(StringTable.Get(0x60AA0), new LuaCSFunction(GameObjectWrap.GetActiveInHierarchyEx));
            methodArray[11] = new LuaMethod(StringTable.Get(0x60AD0), new LuaCSFunction(GameObjectWrap.GetActiveSelfEx));
            methodArray[12] = new LuaMethod(StringTable.Get(0x4F5E2), new LuaCSFunction(GameObjectWrap.GetComponent));
            methodArray[13] = new LuaMethod(StringTable.Get(0x4F5FE), new LuaCSFunction(GameObjectWrap.GetComponentEx));
            methodArray[14] = new LuaMethod(StringTable.Get(0x4F61E), new LuaCSFunction(GameObjectWrap.GetComponentInChildren));
            methodArray[15] = new LuaMethod(StringTable.Get(0x4F64E), new LuaCSFunction(GameObjectWrap.GetComponentInParent));
            methodArray[0x10] = new LuaMethod(StringTable.Get(0x4F67A), new LuaCSFunction(GameObjectWrap.GetComponents));
            methodArray[0x11] = new LuaMethod(StringTable.Get(0x4F698), new LuaCSFunction(GameObjectWrap.GetComponentsInChildren));
            methodArray[0x12] = new LuaMethod(StringTable.Get(0x60AF2), new LuaCSFunction(GameObjectWrap.GetComponentsInChildrenEx));
            methodArray[0x13] = new LuaMethod(StringTable.Get(0x4F6CA), new LuaCSFunction(GameObjectWrap.GetComponentsInParent));
            methodArray[0x14] = new LuaMethod(StringTable.Get(0x49206), new LuaCSFunction(GameObjectWrap.SendMessage));
            methodArray[0x15] = new LuaMethod(StringTable.Get(0x4F70C), new LuaCSFunction(GameObjectWrap.SendMessageUpwards));
            methodArray[0x16] = new LuaMethod(StringTable.Get(0x60B28), new LuaCSFunction(GameObjectWrap.SetActive));
            methodArray[0x17] = new LuaMethod(StringTable.Get(0x4F734), new LuaCSFunction(GameObjectWrap.SetActiveEx));
            methodArray[0x18] = new LuaMethod(StringTable.Get(0x60B3E), new LuaCSFunction(GameObjectWrap.SetLayerEx));
            LuaMethod[] members = methodArray;
            // Each LuaField pairs a getter callback with an optional setter. A null setter makes
            // the property read-only from Lua: transform, activeSelf, activeInHierarchy, scene and
            // gameObject have none, while layer, isStatic and tag can be assigned.
            LuaField[] fields = new LuaField[] { new LuaField(StringTable.Get(0x4F74E), new LuaCSFunction(GameObjectWrap.get_transform), null), new LuaField(StringTable.Get(0x60B56), new LuaCSFunction(GameObjectWrap.get_layer), new LuaCSFunction(GameObjectWrap.set_layer)), new LuaField(StringTable.Get(0x60B64), new LuaCSFunction(GameObjectWrap.get_activeSelf), null), new LuaField(StringTable.Get(0x60B7C), new LuaCSFunction(GameObjectWrap.get_activeInHierarchy), null), new LuaField(StringTable.Get(0x60BA2), new LuaCSFunction(GameObjectWrap.get_isStatic), new LuaCSFunction(GameObjectWrap.set_isStatic)), new LuaField(StringTable.Get(0x21466), new LuaCSFunction(GameObjectWrap.get_tag), new LuaCSFunction(GameObjectWrap.set_tag)), new LuaField(StringTable.Get(0x60BB6), new LuaCSFunction(GameObjectWrap.get_scene), null), new LuaField(StringTable.Get(0x4F764), new LuaCSFunction(GameObjectWrap.get_gameObject), null) };
            // Registers the library for typeof(GameObject) and also passes UnityEngine.Object, the
            // base class of GameObject, to RegisterLib along with the member and field tables.
            LuaManager.RegisterLib(L, StringTable.Get(0x60BC4), typeof(GameObject), members, fields, typeof(UnityEngine.Object));
        }

        /// <summary>
        /// Lua: AddComponent(gameObject, type). It needs exactly two arguments, and the second must
        /// be a System.Type object, because it is cast directly with no check. It pushes the newly
        /// added Component and returns 1.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int AddComponent(IntPtr L)
        {
            int num = LuaDLL.lua_gettop(L);
            if (num == 2)
            {
                GameObject netObject = (GameObject) LuaManager.GetNetObject(L, 1);
                Type type = (Type) LuaManager.GetNetObject(L, 2);
                Component val = netObject.AddComponent(type);
                LuaManager.Push(L, val);
                return 1;
            }
            // Any argument count other than two reaches this line, and the received count is
            // appended to the error text.
            LuaDLL.luaL_error(L, StringTable.Get(0x60C5E) + num);
            return 0;
        }

        /// <summary>
        /// Lua: BroadcastMessage with 2, 3 or 4 arguments. The message is sent to this object and
        /// its children, and nothing is pushed back, so every success path returns 0.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int BroadcastMessage(IntPtr L)
        {
            int num = LuaDLL.lua_gettop(L);
            if (num == 2)
            {
                GameObject netObject = (GameObject) LuaManager.GetNetObject(L, 1);
                string str = LuaManager.GetString(L, 2);
                netObject.BroadcastMessage(str);
                return 0;
            }
            // With three arguments, the third may be either a SendMessageOptions value passed as a
            // number or an arbitrary message argument. CheckTypes tests for an int in position 3
            // first. For example, BroadcastMessage(go, "Foo", 1) takes this branch and calls the
            // options overload with option value 1. Moving the untyped three-argument branch above
            // this one would send 1 as the message parameter instead.
            if ((num == 3) && LuaManager.CheckTypes(L, 1, typeof(GameObject), typeof(string), typeof(int)))
            {
                GameObject obj3 = (GameObject) LuaManager.GetNetObject(L, 1);
                string str2 = LuaManager.GetString(L, 2);
                SendMessageOptions options = (SendMessageOptions) LuaManager.GetNumber(L, 3);
                obj3.BroadcastMessage(str2, options);
                return 0;
            }
            // Reached when three arguments are given but the third is not a number, so it is
            // forwarded as the message argument object.
            if (num == 3)
            {
                GameObject obj4 = (GameObject) LuaManager.GetNetObject(L, 1);
                string str3 = LuaManager.GetString(L, 2);
                object netObject = LuaManager.GetNetObject(L, 3);
                obj4.BroadcastMessage(str3, netObject);
                return 0;
            }
            // The four-argument form is (gameObject, method, value, options), and the options
            // number is cast to the enum.
            if (num == 4)
            {
                GameObject obj6 = (GameObject) LuaManager.GetNetObject(L, 1);
                string str4 = LuaManager.GetString(L, 2);
                object obj7 = LuaManager.GetNetObject(L, 3);
                SendMessageOptions options2 = (SendMessageOptions) LuaManager.GetNumber(L, 4);
                obj6.BroadcastMessage(str4, obj7, options2);
                return 0;
            }
            LuaDLL.luaL_error(L, StringTable.Get(0x60CDA) + num);
            return 0;
        }

        /// <summary>
        /// Lua: CompareTag(gameObject, tag). It pushes a Lua boolean, so it returns 1 result on
        /// success and 0 after raising the count error.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int CompareTag(IntPtr L)
        {
            int num;
            int num2 = LuaDLL.lua_gettop(L);
            if (num2 == 2)
            {
                GameObject netObject = (GameObject) LuaManager.GetNetObject(L, 1);
                string @string = LuaManager.GetString(L, 2);
                bool flag = netObject.CompareTag(@string);
                LuaDLL.lua_pushboolean(L, flag);
                num = 1;
            }
            else
            {
                LuaDLL.luaL_error(L, StringTable.Get(0x60D5E) + num2);
                num = 0;
            }
            return num;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int CreatePrimitive(IntPtr L)
        {
            int num = LuaDLL.lua_gettop(L);
            if (num == 1)
            {
                // The Lua number is truncated to int before being cast to PrimitiveType. A value
                // such as 3.7 therefore becomes 3, and out-of-range numbers are not checked here.
                PrimitiveType number = (PrimitiveType) ((int) LuaManager.GetNumber(L, 1));
                GameObject val = GameObject.CreatePrimitive(number);
                LuaManager.Push(L, val);
                return 1;
            }
            LuaDLL.luaL_error(L, StringTable.Get(0x60DD6) + num);
            return 0;
        }

        /// <summary>
        /// Lua: GameObject.Find(name), a static call taking one string argument. Whatever Find
        /// returns, including no match, is pushed as the single result.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int Find(IntPtr L)
        {
            int num;
            int num2 = LuaDLL.lua_gettop(L);
            if (num2 == 1)
            {
                string @string = LuaManager.GetString(L, 1);
                GameObject val = GameObject.Find(@string);
                LuaManager.Push(L, val);
                num = 1;
            }
            else
            {
                LuaDLL.luaL_error(L, StringTable.Get(0x60E58) + num2);
                num = 0;
            }
            return num;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int FindGameObjectsWithTag(IntPtr L)
        {
            int num;
            int num2 = LuaDLL.lua_gettop(L);
            if (num2 == 1)
            {
                string @string = LuaManager.GetString(L, 1);
                // The whole GameObject array is pushed as one value, and how it appears in Lua
                // depends on LuaManager.Push for arrays.
                GameObject[] objArray = GameObject.FindGameObjectsWithTag(@string);
                LuaManager.Push(L, objArray);
                num = 1;
            }
            else
            {
                LuaDLL.luaL_error(L, StringTable.Get(0x60EC4) + num2);
                num = 0;
            }
            return num;
        }

        /// <summary>
        /// Static lookup of one object by tag. It has the same one-argument contract as FindWithTag
        /// below, but each is bound to its own GameObject method.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int FindGameObjectWithTag(IntPtr L)
        {
            int num;
            int num2 = LuaDLL.lua_gettop(L);
            if (num2 == 1)
            {
                string @string = LuaManager.GetString(L, 1);
                GameObject val = GameObject.FindGameObjectWithTag(@string);
                LuaManager.Push(L, val);
                num = 1;
            }
            else
            {
                LuaDLL.luaL_error(L, StringTable.Get(0x60F54) + num2);
                num = 0;
            }
            return num;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int FindWithTag(IntPtr L)
        {
            int num;
            int num2 = LuaDLL.lua_gettop(L);
            if (num2 == 1)
            {
                string @string = LuaManager.GetString(L, 1);
                // FindWithTag forwards to the same-named GameObject static method, and its result
                // is pushed unchanged.
                GameObject val = GameObject.FindWithTag(@string);
                LuaManager.Push(L, val);
                num = 1;
            }
            else
            {
                LuaDLL.luaL_error(L, StringTable.Get(0x60FE2) + num2);
                num = 0;
            }
            return num;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetActiveInHierarchyEx(IntPtr L)
        {
            int num;
            int num2 = LuaDLL.lua_gettop(L);
            if (num2 == 1)
            {
                GameObject netObject = (GameObject) LuaManager.GetNetObject(L, 1);
                // Delegates to ExtendedGameObject rather than the built-in activeInHierarchy
                // property, which is bound separately as a field getter further down.
                bool activeInHierarchyEx = ExtendedGameObject.GetActiveInHierarchyEx(netObject);
                LuaDLL.lua_pushboolean(L, activeInHierarchyEx);
                num = 1;
            }
            else
            {
                LuaDLL.luaL_error(L, StringTable.Get(0x6105C) + num2);
                num = 0;
            }
            return num;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetActiveSelfEx(IntPtr L)
        {
            int num;
            int num2 = LuaDLL.lua_gettop(L);
            if (num2 == 1)
            {
                GameObject netObject = (GameObject) LuaManager.GetNetObject(L, 1);
                // Delegates to ExtendedGameObject's variant, while the plain activeSelf property
                // is exposed through get_activeSelf.
                bool activeSelfEx = ExtendedGameObject.GetActiveSelfEx(netObject);
                LuaDLL.lua_pushboolean(L, activeSelfEx);
                num = 1;
            }
            else
            {
                LuaDLL.luaL_error(L, StringTable.Get(0x610EC) + num2);
                num = 0;
            }
            return num;
        }

        /// <summary>
        /// Takes no arguments and always pushes the System.Type for GameObject. Lua code can pass
        /// that value to the Type-taking calls in this binding, such as AddComponent or
        /// GetComponent.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetClassType(IntPtr L)
        {
            LuaManager.Push(L, typeof(GameObject));
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetComponent(IntPtr L)
        {
            int num;
            int num2 = LuaDLL.lua_gettop(L);
            // Two overloads share the count of two. If CheckTypes confirms (GameObject, string),
            // the lookup is by component type name, so GetComponent(go, "Rigidbody") takes this
            // path.
            if ((num2 == 2) && LuaManager.CheckTypes(L, 1, typeof(GameObject), typeof(string)))
            {
                GameObject netObject = (GameObject) LuaManager.GetNetObject(L, 1);
                string @string = LuaManager.GetString(L, 2);
                Component val = netObject.GetComponent(@string);
                LuaManager.Push(L, val);
                return 1;
            }
            // Otherwise, with two arguments, the second is cast to System.Type. A value that is
            // neither a string nor a Type makes this cast throw InvalidCastException.
            if (num2 == 2)
            {
                GameObject obj3 = (GameObject) LuaManager.GetNetObject(L, 1);
                Type type = (Type) LuaManager.GetNetObject(L, 2);
                Component component2 = obj3.GetComponent(type);
                LuaManager.Push(L, component2);
                num = 1;
            }
            else
            {
                LuaDLL.luaL_error(L, StringTable.Get(0x6116E) + num2);
                num = 0;
            }
            return num;
        }

        /// <summary>
        /// Lua: GetComponentEx(gameObject, type), forwarded to ExtendedGameObject.GetComponentEx.
        /// It pushes whatever that helper returns.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetComponentEx(IntPtr L)
        {
            int num;
            int num2 = LuaDLL.lua_gettop(L);
            if (num2 == 2)
            {
                GameObject netObject = (GameObject) LuaManager.GetNetObject(L, 1);
                Type type = (Type) LuaManager.GetNetObject(L, 2);
                Component val = ExtendedGameObject.GetComponentEx(netObject, type);
                LuaManager.Push(L, val);
                num = 1;
            }
            else
            {
                LuaDLL.luaL_error(L, StringTable.Get(0x611EA) + num2);
                num = 0;
            }
            return num;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetComponentInChildren(IntPtr L)
        {
            int num4;
            int num = LuaDLL.lua_gettop(L);
            // The two-argument form uses Unity's default search.
            if (num == 2)
            {
                GameObject netObject = (GameObject) LuaManager.GetNetObject(L, 1);
                Type type = (Type) LuaManager.GetNetObject(L, 2);
                Component val = netObject.GetComponentInChildren(type);
                LuaManager.Push(L, val);
                num4 = 1;
            }
            else if (num == 3)
            {
                GameObject obj3 = (GameObject) LuaManager.GetNetObject(L, 1);
                Type type2 = (Type) LuaManager.GetNetObject(L, 2);
                bool flag = LuaManager.GetBoolean(L, 3);
                Component component2 = obj3.GetComponentInChildren(type2, flag);
                LuaManager.Push(L, component2);
                num4 = 1;
            }
            else
            {
                LuaDLL.luaL_error(L, StringTable.Get(0x6126A) + num);
                num4 = 0;
            }
            return num4;
        }

        /// <summary>
        /// Accepts only (gameObject, type). Unlike the InChildren and InParent plural forms, there
        /// is no three-argument overload here.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetComponentInParent(IntPtr L)
        {
            int num;
            int num2 = LuaDLL.lua_gettop(L);
            if (num2 == 2)
            {
                GameObject netObject = (GameObject) LuaManager.GetNetObject(L, 1);
                Type type = (Type) LuaManager.GetNetObject(L, 2);
                Component val = netObject.GetComponentInParent(type);
                LuaManager.Push(L, val);
                num = 1;
            }
            else
            {
                LuaDLL.luaL_error(L, StringTable.Get(0x612FA) + num2);
                num = 0;
            }
            return num;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetComponents(IntPtr L)
        {
            int num;
            int num2 = LuaDLL.lua_gettop(L);
            // Two arguments return a new Component array as one Lua result.
            if (num2 == 2)
            {
                GameObject netObject = (GameObject) LuaManager.GetNetObject(L, 1);
                Type type = (Type) LuaManager.GetNetObject(L, 2);
                Component[] components = netObject.GetComponents(type);
                LuaManager.Push(L, components);
                num = 1;
            }
            else if (num2 == 3)
            {
                GameObject obj3 = (GameObject) LuaManager.GetNetObject(L, 1);
                Type type2 = (Type) LuaManager.GetNetObject(L, 2);
                List<Component> list = (List<Component>) LuaManager.GetNetObject(L, 3);
                obj3.GetComponents(type2, list);
                num = 0;
            }
            else
            {
                LuaDLL.luaL_error(L, StringTable.Get(0x61386) + num2);
                num = 0;
            }
            return num;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetComponentsInChildren(IntPtr L)
        {
            int num4;
            int num = LuaDLL.lua_gettop(L);
            // Two arguments give the default child search. Three add a boolean that is forwarded
            // as the second parameter of GetComponentsInChildren.
            if (num == 2)
            {
                GameObject netObject = (GameObject) LuaManager.GetNetObject(L, 1);
                Type type = (Type) LuaManager.GetNetObject(L, 2);
                Component[] componentsInChildren = netObject.GetComponentsInChildren(type);
                LuaManager.Push(L, componentsInChildren);
                num4 = 1;
            }
            else if (num == 3)
            {
                GameObject obj3 = (GameObject) LuaManager.GetNetObject(L, 1);
                Type type2 = (Type) LuaManager.GetNetObject(L, 2);
                bool flag = LuaManager.GetBoolean(L, 3);
                Component[] componentArray2 = obj3.GetComponentsInChildren(type2, flag);
                LuaManager.Push(L, componentArray2);
                num4 = 1;
            }
            else
            {
                LuaDLL.luaL_error(L, StringTable.Get(0x61404) + num);
                num4 = 0;
            }
            return num4;
        }

        /// <summary>
        /// Lua: GetComponentsInChildrenEx(gameObject, name, flag, list), which needs exactly four
        /// arguments. The name is passed as a string, not a Type, and results go into the caller's
        /// List&lt;Component&gt; instead of being pushed, so the call returns 0.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetComponentsInChildrenEx(IntPtr L)
        {
            int num;
            int num2 = LuaDLL.lua_gettop(L);
            if (num2 == 4)
            {
                GameObject netObject = (GameObject) LuaManager.GetNetObject(L, 1);
                string @string = LuaManager.GetString(L, 2);
                bool boolean = LuaManager.GetBoolean(L, 3);
                List<Component> components = (List<Component>) LuaManager.GetNetObject(L, 4);
                ExtendedGameObject.GetComponentsInChildrenEx(netObject, @string, boolean, components);
                num = 0;
            }
            else
            {
                LuaDLL.luaL_error(L, StringTable.Get(0x61496) + num2);
                num = 0;
            }
            return num;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetComponentsInParent(IntPtr L)
        {
            int num4;
            int num = LuaDLL.lua_gettop(L);
            // Mirrors GetComponentsInChildren. Two arguments use the default search, and three add
            // a boolean passed as the second parameter of GetComponentsInParent. Either way one
            // array is pushed.
            if (num == 2)
            {
                GameObject netObject = (GameObject) LuaManager.GetNetObject(L, 1);
                Type type = (Type) LuaManager.GetNetObject(L, 2);
                Component[] componentsInParent = netObject.GetComponentsInParent(type);
                LuaManager.Push(L, componentsInParent);
                num4 = 1;
            }
            else if (num == 3)
            {
                GameObject obj3 = (GameObject) LuaManager.GetNetObject(L, 1);
                Type type2 = (Type) LuaManager.GetNetObject(L, 2);
                bool flag = LuaManager.GetBoolean(L, 3);
                Component[] componentArray2 = obj3.GetComponentsInParent(type2, flag);
                LuaManager.Push(L, componentArray2);
                num4 = 1;
            }
            else
            {
                LuaDLL.luaL_error(L, StringTable.Get(0x6152C) + num);
                num4 = 0;
            }
            return num4;
        }

        /// <summary>
        /// Property getter for activeInHierarchy. The GameObject is read from stack index 1 with
        /// GetLuaObject, and a null result triggers a Lua error before the cast.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_activeInHierarchy(IntPtr L)
        {
            // Every property getter and setter below starts the same way: fetch the target at
            // index 1, raise an error if it is null, then cast to GameObject. A non-GameObject
            // value would fail at the cast, not at the null check.
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, StringTable.Get(0x6190C));
            }
            GameObject obj2 = (GameObject) luaObject;
            bool activeInHierarchy = obj2.activeInHierarchy;
            LuaManager.Push(L, activeInHierarchy);
            return 1;
        }

        /// <summary>
        /// Getter for the built-in activeSelf flag. The extended variant is the separate
        /// GetActiveSelfEx method.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_activeSelf(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, StringTable.Get(0x618B8));
            }
            GameObject obj2 = (GameObject) luaObject;
            bool activeSelf = obj2.activeSelf;
            LuaManager.Push(L, activeSelf);
            return 1;
        }

        /// <summary>
        /// Pushes obj2.gameObject, which for a GameObject is the object itself. Lua code written
        /// against components can therefore read .gameObject on either kind of value.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_gameObject(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, StringTable.Get(0x4FEEC));
            }
            GameObject obj2 = (GameObject) luaObject;
            LuaManager.Push(L, obj2.gameObject);
            return 1;
        }

        /// <summary>
        /// Pushes isStatic as a boolean. The matching setter is set_isStatic further down.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_isStatic(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, StringTable.Get(0x6196E));
            }
            GameObject obj2 = (GameObject) luaObject;
            bool isStatic = obj2.isStatic;
            LuaManager.Push(L, isStatic);
            return 1;
        }

        /// <summary>
        /// Pushes the layer index as a number. set_layer writes it back with truncation to int.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_layer(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, StringTable.Get(0x61824));
            }
            GameObject obj2 = (GameObject) luaObject;
            LuaManager.Push(L, obj2.layer);
            return 1;
        }

        /// <summary>
        /// Pushes the Scene that the object belongs to. The field has no setter, so Lua code cannot
        /// assign it.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_scene(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, StringTable.Get(0x61A0E));
            }
            GameObject obj2 = (GameObject) luaObject;
            LuaManager.Push(L, obj2.scene);
            return 1;
        }

        /// <summary>
        /// Pushes the tag string. set_tag below assigns it from the value at stack index 3.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_tag(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, StringTable.Get(0x4FF40));
            }
            GameObject obj2 = (GameObject) luaObject;
            LuaManager.Push(L, obj2.tag);
            return 1;
        }

        /// <summary>
        /// Read-only transform accessor, registered with a null setter.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_transform(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, StringTable.Get(0x4FE9A));
            }
            GameObject obj2 = (GameObject) luaObject;
            LuaManager.Push(L, obj2.transform);
            return 1;
        }

        /// <summary>
        /// Constructor binding with three overloads, chosen by argument count. No arguments creates
        /// an unnamed GameObject. One argument gives a name. Two arguments give a name plus a
        /// Type[] of components to add. For example, New("Player") pushes a new object named
        /// Player.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int New(IntPtr L)
        {
            int num = LuaDLL.lua_gettop(L);
            if (num == 0)
            {
                GameObject val = new GameObject();
                LuaManager.Push(L, val);
                return 1;
            }
            if (num == 1)
            {
                string @string = LuaManager.GetString(L, 1);
                GameObject obj3 = new GameObject(@string);
                LuaManager.Push(L, obj3);
                return 1;
            }
            if (num == 2)
            {
                string str2 = LuaManager.GetString(L, 1);
                // The second argument must already be a Type[] object. A Lua table is not
                // converted here, and the direct cast throws if it is anything else.
                Type[] components = (Type[]) LuaManager.GetNetObject(L, 2);
                GameObject obj4 = new GameObject(str2, components);
                LuaManager.Push(L, obj4);
                return 1;
            }
            // Argument counts of three or more end here.
            LuaDLL.luaL_error(L, StringTable.Get(0x60BF4) + num);
            return 0;
        }

        /// <summary>
        /// Same overload layout as BroadcastMessage, but it calls SendMessage, which targets only
        /// this object's own components.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int SendMessage(IntPtr L)
        {
            int num = LuaDLL.lua_gettop(L);
            if (num == 2)
            {
                GameObject netObject = (GameObject) LuaManager.GetNetObject(L, 1);
                string str = LuaManager.GetString(L, 2);
                netObject.SendMessage(str);
                return 0;
            }
            // The int check must stay ahead of the generic three-argument branch, so that a
            // numeric third argument is taken as SendMessageOptions rather than as the message
            // value.
            if ((num == 3) && LuaManager.CheckTypes(L, 1, typeof(GameObject), typeof(string), typeof(int)))
            {
                GameObject obj3 = (GameObject) LuaManager.GetNetObject(L, 1);
                string str2 = LuaManager.GetString(L, 2);
                SendMessageOptions options = (SendMessageOptions) LuaManager.GetNumber(L, 3);
                obj3.SendMessage(str2, options);
                return 0;
            }
            // Reached with three arguments whose third is not an int, so it is forwarded as the
            // message parameter.
            if (num == 3)
            {
                GameObject obj4 = (GameObject) LuaManager.GetNetObject(L, 1);
                string str3 = LuaManager.GetString(L, 2);
                object netObject = LuaManager.GetNetObject(L, 3);
                obj4.SendMessage(str3, netObject);
                return 0;
            }
            if (num == 4)
            {
                GameObject obj6 = (GameObject) LuaManager.GetNetObject(L, 1);
                string str4 = LuaManager.GetString(L, 2);
                object obj7 = LuaManager.GetNetObject(L, 3);
                SendMessageOptions options2 = (SendMessageOptions) LuaManager.GetNumber(L, 4);
                obj6.SendMessage(str4, obj7, options2);
                return 0;
            }
            LuaDLL.luaL_error(L, StringTable.Get(0x615BA) + num);
            return 0;
        }

        /// <summary>
        /// Same dispatch as SendMessage, forwarded to SendMessageUpwards, which also reaches the
        /// object's ancestors.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int SendMessageUpwards(IntPtr L)
        {
            int num = LuaDLL.lua_gettop(L);
            if (num == 2)
            {
                GameObject netObject = (GameObject) LuaManager.GetNetObject(L, 1);
                string str = LuaManager.GetString(L, 2);
                netObject.SendMessageUpwards(str);
                return 0;
            }
            // The ordering rule is the same: a numeric third argument becomes options only because
            // this check runs before the untyped branch.
            if ((num == 3) && LuaManager.CheckTypes(L, 1, typeof(GameObject), typeof(string), typeof(int)))
            {
                GameObject obj3 = (GameObject) LuaManager.GetNetObject(L, 1);
                string str2 = LuaManager.GetString(L, 2);
                SendMessageOptions options = (SendMessageOptions) LuaManager.GetNumber(L, 3);
                obj3.SendMessageUpwards(str2, options);
                return 0;
            }
            if (num == 3)
            {
                GameObject obj4 = (GameObject) LuaManager.GetNetObject(L, 1);
                string str3 = LuaManager.GetString(L, 2);
                object netObject = LuaManager.GetNetObject(L, 3);
                obj4.SendMessageUpwards(str3, netObject);
                return 0;
            }
            if (num == 4)
            {
                GameObject obj6 = (GameObject) LuaManager.GetNetObject(L, 1);
                string str4 = LuaManager.GetString(L, 2);
                object obj7 = LuaManager.GetNetObject(L, 3);
                SendMessageOptions options2 = (SendMessageOptions) LuaManager.GetNumber(L, 4);
                obj6.SendMessageUpwards(str4, obj7, options2);
                return 0;
            }
            LuaDLL.luaL_error(L, StringTable.Get(0x61634) + num);
            return 0;
        }

        /// <summary>
        /// Lua: SetActive(gameObject, bool). Nothing is pushed, so both the success path and the
        /// error path return 0.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int SetActive(IntPtr L)
        {
            int num;
            int num2 = LuaDLL.lua_gettop(L);
            if (num2 == 2)
            {
                GameObject netObject = (GameObject) LuaManager.GetNetObject(L, 1);
                bool boolean = LuaManager.GetBoolean(L, 2);
                netObject.SetActive(boolean);
                num = 0;
            }
            else
            {
                LuaDLL.luaL_error(L, StringTable.Get(0x616BC) + num2);
                num = 0;
            }
            return num;
        }

        /// <summary>
        /// Takes the same two arguments as SetActive but routes through
        /// ExtendedGameObject.SetActiveEx instead of GameObject.SetActive.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int SetActiveEx(IntPtr L)
        {
            int num;
            int num2 = LuaDLL.lua_gettop(L);
            if (num2 == 2)
            {
                GameObject netObject = (GameObject) LuaManager.GetNetObject(L, 1);
                bool boolean = LuaManager.GetBoolean(L, 2);
                ExtendedGameObject.SetActiveEx(netObject, boolean);
                num = 0;
            }
            else
            {
                LuaDLL.luaL_error(L, StringTable.Get(0x61732) + num2);
                num = 0;
            }
            return num;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int SetLayerEx(IntPtr L)
        {
            int num;
            int num2 = LuaDLL.lua_gettop(L);
            // Exactly three arguments are needed: the object, a layer number truncated to int, and
            // a boolean. All three are forwarded to Unique.GameObjectUtility.SetLayerEx.
            if (num2 == 3)
            {
                GameObject netObject = (GameObject) LuaManager.GetNetObject(L, 1);
                int number = (int) LuaManager.GetNumber(L, 2);
                bool boolean = LuaManager.GetBoolean(L, 3);
                Unique.GameObjectUtility.SetLayerEx(netObject, number, boolean);
                num = 0;
            }
            else
            {
                LuaDLL.luaL_error(L, StringTable.Get(0x617AC) + num2);
                num = 0;
            }
            return num;
        }

        /// <summary>
        /// Setter for isStatic. The target is at index 1 and the new value is read from index 3, so
        /// the value at index 2 is not used here.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_isStatic(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, StringTable.Get(0x619BE));
            }
            GameObject obj2 = (GameObject) luaObject;
            // GetBoolean converts the value at index 3 to a bool, and that bool is assigned to
            // isStatic.
            obj2.isStatic = LuaManager.GetBoolean(L, 3);
            return 0;
        }

        /// <summary>
        /// Setter for layer. The value at index 3 is read as a number and truncated to int, so
        /// assigning 5.9 stores layer 5.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_layer(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, StringTable.Get(0x6186E));
            }
            GameObject obj2 = (GameObject) luaObject;
            obj2.layer = (int) LuaManager.GetNumber(L, 3);
            return 0;
        }

        /// <summary>
        /// Setter for tag, with the new tag string taken from stack index 3 and assigned directly
        /// to GameObject.tag.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_tag(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, StringTable.Get(0x4FF86));
            }
            GameObject obj2 = (GameObject) luaObject;
            obj2.tag = LuaManager.GetString(L, 3);
            return 0;
        }
    }
}
