/*
 * Exposes the static helpers of CharacterPreLoader to Lua: Register binds four callbacks and no
 * fields, and each callback checks the stack and forwards to the matching static method. There is
 * no Lua constructor, since New always raises an error, so scripts use the class only through its
 * static calls. CollectCharacterPreLoad picks between two overloads by checking argument types at
 * run time.
 */
namespace Lua.AutoWrap
{
    using LuaInterface;
    using Client.Stages;
    using Client.Character;
    using Client.StageUnits;
    using Unique.Web;

    public class CharacterPreLoaderWrap
    {
        public CharacterPreLoaderWrap()
        {
        }

        public static void Register(System.IntPtr L)
        {
            LuaMethod[] regs = new LuaMethod[] {
			new LuaMethod("New", New),
			new LuaMethod("GetTypeName", GetClassType),
			new LuaMethod("CollectCharacterPreLoad", CollectCharacterPreLoad),
			new LuaMethod("CollectPlayerUnitPreload", CollectPlayerUnitPreload)
            };

            // The empty array still has to be passed to RegisterLib; the class exposes no fields
            // to Lua.
            LuaField[] fields = new LuaField[] {
            };

            Lua.LuaManager.RegisterLib(L, "Client.Stages.CharacterPreLoader", typeof(Client.Stages.CharacterPreLoader), regs, fields, typeof(object));
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int New(System.IntPtr L)
        {
            // Every call to New raises a Lua error whatever its arguments.
            LuaDLL.luaL_error(L, "Client.Stages.CharacterPreLoader class does not have a constructor function");
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int GetClassType(System.IntPtr L)
        {
            Lua.LuaManager.Push(L, typeof(Client.Stages.CharacterPreLoader));
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int CollectCharacterPreLoad(System.IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            // Typed overload: a Character, a WebNodePreloader and a bool, checked from slot 1.
            if (count == 3 && Lua.LuaManager.CheckTypes(L, 1, typeof(Client.Character.Character), typeof(Unique.Web.WebNodePreloader), typeof(bool)))
            {
                Client.Character.Character arg0 = (Client.Character.Character)Lua.LuaManager.GetNetObject(L, 1);
                Unique.Web.WebNodePreloader arg1 = (Unique.Web.WebNodePreloader)Lua.LuaManager.GetNetObject(L, 2);
                // GetBoolean reads slot 3; the same conversion is used in both branches.
                bool arg2 = Lua.LuaManager.GetBoolean(L, 3);
                Client.Stages.CharacterPreLoader.CollectCharacterPreLoad(arg0, arg1, arg2);
                return 0;
            }

            // Any other three-argument call is taken as the CharacterPreLoadData overload and cast
            // without a type check.
            if (count == 3)
            {
                Client.Stages.CharacterPreLoadData arg0 = (Client.Stages.CharacterPreLoadData)Lua.LuaManager.GetNetObject(L, 1);
                Unique.Web.WebNodePreloader arg1 = (Unique.Web.WebNodePreloader)Lua.LuaManager.GetNetObject(L, 2);
                bool arg2 = Lua.LuaManager.GetBoolean(L, 3);
                Client.Stages.CharacterPreLoader.CollectCharacterPreLoad(arg0, arg1, arg2);
                return 0;
            }

            LuaDLL.luaL_error(L, "invalid arguments to static method: Client.Stages.CharacterPreLoader.CollectCharacterPreLoad" + count);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int CollectPlayerUnitPreload(System.IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            // Only the argument count is checked here; both arguments are cast directly.
            if (count == 2)
            {
                Client.StageUnits.PlayerUnit arg0 = (Client.StageUnits.PlayerUnit)Lua.LuaManager.GetNetObject(L, 1);
                Unique.Web.WebNodePreloader arg1 = (Unique.Web.WebNodePreloader)Lua.LuaManager.GetNetObject(L, 2);
                Client.Stages.CharacterPreLoader.CollectPlayerUnitPreload(arg0, arg1);
                return 0;
            }

            LuaDLL.luaL_error(L, "invalid arguments to static method: Client.Stages.CharacterPreLoader.CollectPlayerUnitPreload" + count);
            return 0;
        }
    }
}
