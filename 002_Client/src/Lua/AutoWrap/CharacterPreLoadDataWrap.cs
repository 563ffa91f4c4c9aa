/*
 * Exposes the CharacterPreLoadData class to Lua scripts: Register hands RegisterLib a table of
 * callable methods and a table of getter/setter pairs for four data members, and each callback
 * reads its arguments off the Lua stack, converts them to .NET values, calls the matching member
 * and pushes any result back. Overloaded methods are chosen at call time by argument count first
 * and then by CheckTypes, and the untyped branch catches any other call with the right count.
 */
namespace Lua.AutoWrap
{
    using LuaInterface;
    using Client.Stages;
    using Metadata;
    using System.Collections.Generic;

    public class CharacterPreLoadDataWrap
    {
        public CharacterPreLoadDataWrap()
        {
        }

        public static void Register(System.IntPtr L)
        {
            // Names on the left are what Lua scripts call; "GetTypeName" is bound to GetClassType,
            // so the Lua-facing name differs from the C# one.
            LuaMethod[] regs = new LuaMethod[] {
			new LuaMethod("New", New),
			new LuaMethod("GetTypeName", GetClassType),
			new LuaMethod("CreatPreloadData", CreatPreloadData),
			new LuaMethod("SetModelPath", SetModelPath),
			new LuaMethod("SetWeaponPaths", SetWeaponPaths)
            };

            // Each entry pairs a getter and a setter callback for one member, so Lua code can both
            // read and assign it.
            LuaField[] fields = new LuaField[] {
			new LuaField("SkillIDs", get_SkillIDs, set_SkillIDs),
			new LuaField("PassiveSkillIDs", get_PassiveSkillIDs, set_PassiveSkillIDs),
			new LuaField("Model_path", get_Model_path, set_Model_path),
			new LuaField("Childmodel_paths", get_Childmodel_paths, set_Childmodel_paths)
            };

            // The Lua library path mirrors the .NET namespace and type name, and typeof(object) is
            // passed as the base type.
            Lua.LuaManager.RegisterLib(L, "Client.Stages.CharacterPreLoadData", typeof(Client.Stages.CharacterPreLoadData), regs, fields, typeof(object));
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int New(System.IntPtr L)
        {
            // Lua passes all call arguments on the stack, so the stack height is the argument
            // count.
            int count = LuaDLL.lua_gettop(L);

            // Only the parameterless constructor is exposed; any argument count other than zero
            // raises a Lua error instead of constructing.
            if (count == 0)
            {
                Client.Stages.CharacterPreLoadData obj = new Client.Stages.CharacterPreLoadData();
                Lua.LuaManager.Push(L, obj);

                // A Lua C function returns how many values it pushed; here one new object.
                return 1;
            }
            else
            {
                LuaDLL.luaL_error(L, "invalid arguments to ctor method: Client.Stages.CharacterPreLoadData.New" + count);
                return 0;
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int GetClassType(System.IntPtr L)
        {
            // Pushes the System.Type object itself rather than a string name.
            Lua.LuaManager.Push(L, typeof(Client.Stages.CharacterPreLoadData));
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int CreatPreloadData(System.IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            // No type check is made on the single argument; it is cast straight to PlayerInfo, so
            // a wrong type fails at the cast.
            if (count == 1)
            {
                Client.PlayerInfo arg0 = (Client.PlayerInfo)Lua.LuaManager.GetNetObject(L, 1);
                var obj = Client.Stages.CharacterPreLoadData.CreatPreloadData(arg0);
                Lua.LuaManager.Push(L, obj);
                return 1;//返回参数的个数
            }
            else
            {

                LuaDLL.luaL_error(L, "invalid arguments to static method: Client.Stages.CharacterPreLoadData.CreatPreloadData" + count);
                return 0;
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int SetModelPath(System.IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            // First overload: slot 1 is the instance and slot 2 an ArmorItemTemplate, with three
            // numbers after it; CheckTypes starts at slot 1 so the instance is verified too.
            if (count == 5 && Lua.LuaManager.CheckTypes(L, 1, typeof(Client.Stages.CharacterPreLoadData), typeof(Metadata.ArmorItemTemplate), typeof(int), typeof(int), typeof(int)))
            {
                Client.Stages.CharacterPreLoadData obj = (Client.Stages.CharacterPreLoadData)Lua.LuaManager.GetNetObject(L, 1);
                Metadata.ArmorItemTemplate arg0 = (Metadata.ArmorItemTemplate)Lua.LuaManager.GetNetObject(L, 2);
                // Lua numbers arrive as doubles, so they are truncated to int before the enum
                // cast; a script passing 2.7 gets the enum value 2.
                Client.CareerType arg1 = (Client.CareerType)(int)Lua.LuaManager.GetNumber(L, 3);
                Client.GenderType arg2 = (Client.GenderType)(int)Lua.LuaManager.GetNumber(L, 4);
                int arg3 = (int)Lua.LuaManager.GetNumber(L, 5);
                obj.SetModelPath(arg0, arg1, arg2, arg3);
                return 0;
            }

            // Fallback overload: any five-argument call that failed the typed check lands here and
            // treats slot 2 as an int, without a type check of its own.
            if (count == 5)
            {
                Client.Stages.CharacterPreLoadData obj = (Client.Stages.CharacterPreLoadData)Lua.LuaManager.GetNetObject(L, 1);
                int arg0 = (int)Lua.LuaManager.GetNumber(L, 2);
                Client.CareerType arg1 = (Client.CareerType)(int)Lua.LuaManager.GetNumber(L, 3);
                Client.GenderType arg2 = (Client.GenderType)(int)Lua.LuaManager.GetNumber(L, 4);
                int arg3 = (int)Lua.LuaManager.GetNumber(L, 5);
                // Setters push nothing back, so zero results are returned.
                obj.SetModelPath(arg0, arg1, arg2, arg3);
                return 0;
            }

            // Reached only when the argument count is not five; luaL_error raises a Lua error.
            LuaDLL.luaL_error(L, "invalid arguments to method: Client.Stages.CharacterPreLoadData.SetModelPath" + count);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int SetWeaponPaths(System.IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            // Same dispatch as SetModelPath with four arguments: the WeaponItemTemplate overload
            // when the types match, otherwise the int overload below.
            if (count == 4 && Lua.LuaManager.CheckTypes(L, 1, typeof(Client.Stages.CharacterPreLoadData), typeof(Metadata.WeaponItemTemplate), typeof(int), typeof(int)))
            {
                Client.Stages.CharacterPreLoadData obj = (Client.Stages.CharacterPreLoadData)Lua.LuaManager.GetNetObject(L, 1);
                Metadata.WeaponItemTemplate arg0 = (Metadata.WeaponItemTemplate)Lua.LuaManager.GetNetObject(L, 2);
                Client.CareerType arg1 = (Client.CareerType)(int)Lua.LuaManager.GetNumber(L, 3);
                Client.GenderType arg2 = (Client.GenderType)(int)Lua.LuaManager.GetNumber(L, 4);
                obj.SetWeaponPaths(arg0, arg1, arg2);
                return 0;
            }

            // Catches every four-argument call that did not pass the typed check, so slot 2 is
            // read as a number whatever it holds.
            if (count == 4)
            {
                Client.Stages.CharacterPreLoadData obj = (Client.Stages.CharacterPreLoadData)Lua.LuaManager.GetNetObject(L, 1);
                int arg0 = (int)Lua.LuaManager.GetNumber(L, 2);
                Client.CareerType arg1 = (Client.CareerType)(int)Lua.LuaManager.GetNumber(L, 3);
                Client.GenderType arg2 = (Client.GenderType)(int)Lua.LuaManager.GetNumber(L, 4);
                obj.SetWeaponPaths(arg0, arg1, arg2);
                return 0;
            }

            LuaDLL.luaL_error(L, "invalid arguments to method: Client.Stages.CharacterPreLoadData.SetWeaponPaths" + count);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_SkillIDs(System.IntPtr L)
        {
            // Getters receive only the indexed object in slot 1.
            object obj = Lua.LuaManager.GetLuaObject(L, 1);

            // A nil receiver raises a Lua error with a message naming the field, before the cast
            // below.
            if (obj == null)
            {
                LuaDLL.luaL_error(L, "attempt to index SkillIDs on a nil value");
            }

            Client.Stages.CharacterPreLoadData o = (Client.Stages.CharacterPreLoadData)obj;
            // The list object is pushed as is.
            Lua.LuaManager.Push(L, o.SkillIDs);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int set_SkillIDs(System.IntPtr L)
        {
            object obj = Lua.LuaManager.GetLuaObject(L, 1);

            if (obj == null)
            {
                LuaDLL.luaL_error(L, "attempt to index SkillIDs on a nil value");
            }

            Client.Stages.CharacterPreLoadData o = (Client.Stages.CharacterPreLoadData)obj;
            // The setter reads the new value from slot 3; slot 2 is not read. Integer lists go
            // through GetList_Int32 rather than a plain object cast.
            o.SkillIDs = Lua.LuaManager.GetList_Int32(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_PassiveSkillIDs(System.IntPtr L)
        {
            object obj = Lua.LuaManager.GetLuaObject(L, 1);

            if (obj == null)
            {
                LuaDLL.luaL_error(L, "attempt to index PassiveSkillIDs on a nil value");
            }

            Client.Stages.CharacterPreLoadData o = (Client.Stages.CharacterPreLoadData)obj;
            Lua.LuaManager.Push(L, o.PassiveSkillIDs);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int set_PassiveSkillIDs(System.IntPtr L)
        {
            object obj = Lua.LuaManager.GetLuaObject(L, 1);

            if (obj == null)
            {
                LuaDLL.luaL_error(L, "attempt to index PassiveSkillIDs on a nil value");
            }

            Client.Stages.CharacterPreLoadData o = (Client.Stages.CharacterPreLoadData)obj;
            // Same slot 3 convention and GetList_Int32 conversion as SkillIDs.
            o.PassiveSkillIDs = Lua.LuaManager.GetList_Int32(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_Model_path(System.IntPtr L)
        {
            object obj = Lua.LuaManager.GetLuaObject(L, 1);

            if (obj == null)
            {
                LuaDLL.luaL_error(L, "attempt to index Model_path on a nil value");
            }

            Client.Stages.CharacterPreLoadData o = (Client.Stages.CharacterPreLoadData)obj;
            Lua.LuaManager.Push(L, o.Model_path);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int set_Model_path(System.IntPtr L)
        {
            object obj = Lua.LuaManager.GetLuaObject(L, 1);

            if (obj == null)
            {
                LuaDLL.luaL_error(L, "attempt to index Model_path on a nil value");
            }

            Client.Stages.CharacterPreLoadData o = (Client.Stages.CharacterPreLoadData)obj;
            // The path value is read as a Lua string from slot 3.
            o.Model_path = Lua.LuaManager.GetString(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_Childmodel_paths(System.IntPtr L)
        {
            object obj = Lua.LuaManager.GetLuaObject(L, 1);

            if (obj == null)
            {
                LuaDLL.luaL_error(L, "attempt to index Childmodel_paths on a nil value");
            }

            Client.Stages.CharacterPreLoadData o = (Client.Stages.CharacterPreLoadData)obj;
            Lua.LuaManager.Push(L, o.Childmodel_paths);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int set_Childmodel_paths(System.IntPtr L)
        {
            object obj = Lua.LuaManager.GetLuaObject(L, 1);

            if (obj == null)
            {
                LuaDLL.luaL_error(L, "attempt to index Childmodel_paths on a nil value");
            }

            Client.Stages.CharacterPreLoadData o = (Client.Stages.CharacterPreLoadData)obj;
            // Unlike the integer lists, this value is cast directly from the .NET object at slot
            // 3, so the script must pass a List<string> object and not another value.
            o.Childmodel_paths = (List<string>)Lua.LuaManager.GetNetObject(L, 3);
            return 0;
        }
    }
}
