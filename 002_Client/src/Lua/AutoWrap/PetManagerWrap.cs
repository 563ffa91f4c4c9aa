/*
 * Exposes the pet manager to Lua scripts by registering a set of static callbacks under the name
 * "Client.Character.PetManager". Register must run before any script can use them: it hands
 * LuaManager.RegisterLib the method list, the read-only field getters and System.Object as the
 * base type. Each method callback first checks how many values are on the Lua stack. It then takes
 * the manager instance from slot 1 and the remaining arguments from the following slots, calls the
 * matching C# method and pushes any result back. An argument count that matches no branch raises a
 * Lua error.
 */
using Lua;
using LuaInterface;
using System;

namespace Lua.AutoWrap
{
	public class PetManagerWrap
	{
		public PetManagerWrap()
		{
		}

		public static void Register(IntPtr L)
		{
            // Each entry pairs the name Lua scripts use with a callback below. Instance methods
            // expect the manager as the first stack value, so a Lua call such as mgr:HasPet(id)
            // arrives with mgr in slot 1 and id in slot 2.
            LuaMethod[] regs = new LuaMethod[]
			{
				new LuaMethod("New",New),
				new LuaMethod("GetClassType",GetClassType),
				new LuaMethod("AddPet",AddPet),
				new LuaMethod("CreatePet",CreatePet),
				new LuaMethod("DestroyPet",DestroyPet),
				new LuaMethod("Dispose",Dispose),
				new LuaMethod("DisposeEx",DisposeEx),
				new LuaMethod("GetHostPet",GetHostPet),
				new LuaMethod("GetHostPetUnitId",GetHostPetUnitId),
				new LuaMethod("GetPet",GetPet),
				new LuaMethod("HasPet",HasPet),
				new LuaMethod("Init",Init),
				new LuaMethod("IsHostPet",IsHostPet),
				new LuaMethod("IsPet",IsPet),
				new LuaMethod("RemovePet",RemovePet),
				new LuaMethod("Tick",Tick),
			};
            // Each field has a getter and a null setter, so scripts can read Instance and
            // HostPetCharacterIds but cannot assign to them through this binding.
            LuaField[] fields = new LuaField[]
			{
				new LuaField("Instance",get_Instance,null),
				new LuaField("HostPetCharacterIds",get_HostPetCharacterIds,null),
			};
            LuaManager.RegisterLib(L, "Client.Character.PetManager", typeof(Client.Character.PetManager), regs, fields, typeof(System.Object));
		}

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int New(IntPtr L)
		{
			// luaL_error raises a Lua error and does not return normally, so the return below
			// exists only to satisfy the C# signature.
			LuaDLL.luaL_error(L, "Client.Character.PetManager class does not have a constructor function");
			return 0;
		}

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int GetClassType(IntPtr L)
		{
			// Pushes the System.Type object itself, which is why the callback reports one return
			// value.
			LuaManager.Push(L,typeof(Client.Character.PetManager));
			return 1;
		}

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int AddPet(IntPtr L)
		{
			// lua_gettop gives the number of values on the stack, and that count includes the
			// manager passed as self. For example, mgr:AddPet(id, pet) gives 3.
			int count = LuaDLL.lua_gettop(L);

			if (count == 3)
			{
                Client.Character.PetManager arg0 = (Client.Character.PetManager)LuaManager.GetNetObject(L, 1);
				// Lua numbers arrive as double, and the int cast truncates toward zero, so 3.7
				// becomes 3.
				int arg1 = (int)LuaManager.GetNumber(L, 2);
                Client.Character.Pet arg2 = (Client.Character.Pet)LuaManager.GetNetObject(L, 3);
				arg0.AddPet(arg1,arg2);
				// Returning 0 tells Lua that this call produces no result values.
				return 0;
			}
			// The count is appended with no separator, so a call with two arguments produces a
			// message ending in "AddPet2".
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.PetManager.AddPet" + count);
			return 0;
		}

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int CreatePet(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
                Client.Character.PetManager arg0 = (Client.Character.PetManager)LuaManager.GetNetObject(L, 1);
				int arg1 = (int)LuaManager.GetNumber(L, 2);
                Client.Character.Pet o = arg0.CreatePet(arg1);
				LuaManager.Push(L,o);
				return 1;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.PetManager.CreatePet" + count);
			return 0;
		}

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int DestroyPet(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
                Client.Character.PetManager arg0 = (Client.Character.PetManager)LuaManager.GetNetObject(L, 1);
				int arg1 = (int)LuaManager.GetNumber(L, 2);
                // The two-argument form passes a null callback to DestroyPet.
                bool o = arg0.DestroyPet(arg1,null);
				LuaDLL.lua_pushboolean(L,o);
				return 1;
			}
			else if (count == 3)
			{
                Client.Character.PetManager arg0 = (Client.Character.PetManager)LuaManager.GetNetObject(L, 1);
				int arg1 = (int)LuaManager.GetNumber(L, 2);
                // When GetFunction yields null, DestroyPet receives null, exactly as in the
                // two-argument form.
                LuaFunction arg2 = LuaManager.GetFunction(L, 3);
                // The Lua function is wrapped in an Action so that C# code can invoke it later.
                // The lambda captures arg2, which keeps the LuaFunction referenced for as long as
                // the delegate is held.
                bool o = arg0.DestroyPet(arg1, arg2 == null ? null : new System.Action<Client.Character.Pet>(
                    (Client.Character.Pet p0) =>
                    {
                        // The Pet that DestroyPet hands to the delegate is passed through as the
                        // single argument to the Lua function.
                        arg2.CallAction(p0); 
                    }
                ));
				LuaDLL.lua_pushboolean(L,o);
				return 1;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.PetManager.DestroyPet" + count);
			return 0;
		}

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int Dispose(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
                Client.Character.PetManager arg0 = (Client.Character.PetManager)LuaManager.GetNetObject(L, 1);
				arg0.Dispose();
				return 0;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.PetManager.Dispose" + count);
			return 0;
		}

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int DisposeEx(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
                // The value is cast to System.IDisposable rather than to PetManager, so this path
                // only needs slot 1 to hold an object that implements that interface.
                System.IDisposable arg0 = (System.IDisposable)LuaManager.GetNetObject(L, 1);
				Unique.ExtendedIDisposable.DisposeEx(arg0);
				return 0;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.PetManager.DisposeEx" + count);
			return 0;
		}

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int GetHostPet(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
                Client.Character.PetManager arg0 = (Client.Character.PetManager)LuaManager.GetNetObject(L, 1);
                // When the call passes only self, 0 is used as the argument. For example,
                // mgr:GetHostPet() behaves the same as mgr:GetHostPet(0).
                Client.Character.HostPet o = arg0.GetHostPet(0);
				LuaManager.Push(L,o);
				return 1;
			}
			else if (count == 2)
			{
                Client.Character.PetManager arg0 = (Client.Character.PetManager)LuaManager.GetNetObject(L, 1);
				int arg1 = (int)LuaManager.GetNumber(L, 2);
                Client.Character.HostPet o = arg0.GetHostPet(arg1);
				LuaManager.Push(L,o);
				return 1;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.PetManager.GetHostPet" + count);
			return 0;
		}

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int GetHostPetUnitId(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
                Client.Character.PetManager arg0 = (Client.Character.PetManager)LuaManager.GetNetObject(L, 1);
				int arg1 = (int)LuaManager.GetNumber(L, 2);
				int o = arg0.GetHostPetUnitId(arg1);
				// The int result is pushed as a Lua number, so scripts see it as a number value.
				LuaDLL.lua_pushnumber(L,o);
				return 1;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.PetManager.GetHostPetUnitId" + count);
			return 0;
		}

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int GetPet(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
                Client.Character.PetManager arg0 = (Client.Character.PetManager)LuaManager.GetNetObject(L, 1);
				int arg1 = (int)LuaManager.GetNumber(L, 2);
                Client.Character.Pet o = arg0.GetPet(arg1);
				LuaManager.Push(L,o);
				return 1;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.PetManager.GetPet" + count);
			return 0;
		}

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int HasPet(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
                Client.Character.PetManager arg0 = (Client.Character.PetManager)LuaManager.GetNetObject(L, 1);
				int arg1 = (int)LuaManager.GetNumber(L, 2);
				bool o = arg0.HasPet(arg1);
				LuaDLL.lua_pushboolean(L,o);
				return 1;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.PetManager.HasPet" + count);
			return 0;
		}

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int Init(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
                Client.Character.PetManager arg0 = (Client.Character.PetManager)LuaManager.GetNetObject(L, 1);
				arg0.Init();
				return 0;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.PetManager.Init" + count);
			return 0;
		}

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int IsHostPet(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
                Client.Character.PetManager arg0 = (Client.Character.PetManager)LuaManager.GetNetObject(L, 1);
				int arg1 = (int)LuaManager.GetNumber(L, 2);
				bool o = arg0.IsHostPet(arg1);
				LuaDLL.lua_pushboolean(L,o);
				return 1;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.PetManager.IsHostPet" + count);
			return 0;
		}

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int IsPet(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
                Client.Character.PetManager arg0 = (Client.Character.PetManager)LuaManager.GetNetObject(L, 1);
				int arg1 = (int)LuaManager.GetNumber(L, 2);
				bool o = arg0.IsPet(arg1);
				LuaDLL.lua_pushboolean(L,o);
				return 1;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.PetManager.IsPet" + count);
			return 0;
		}

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int RemovePet(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
                Client.Character.PetManager arg0 = (Client.Character.PetManager)LuaManager.GetNetObject(L, 1);
				int arg1 = (int)LuaManager.GetNumber(L, 2);
				arg0.RemovePet(arg1);
				return 0;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.PetManager.RemovePet" + count);
			return 0;
		}

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int Tick(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
                Client.Character.PetManager arg0 = (Client.Character.PetManager)LuaManager.GetNetObject(L, 1);
				// The Lua double is narrowed to float before Tick is called, so digits beyond
				// float precision are dropped.
				float arg1 = (float)LuaManager.GetNumber(L, 2);
				arg0.Tick(arg1);
				return 0;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.PetManager.Tick" + count);
			return 0;
		}

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int get_Instance(IntPtr L)
		{
			// This is a static getter: it reads nothing from the stack and always pushes the
			// current PetManager.Instance.
			LuaManager.Push(L,Client.Character.PetManager.Instance);
			return 1;
		}
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int get_HostPetCharacterIds(IntPtr L)
		{
            // Slot 1 holds the object being indexed. A nil value goes to luaL_error, which does
            // not return, so the cast below is never reached with null.
            object obj = LuaManager.GetLuaObject(L, 1);
            if (obj == null)
			{
				LuaDLL.luaL_error(L, "attempt to index HostPetCharacterIds on a nil value");
			}
            // The direct cast throws InvalidCastException if slot 1 holds some other CLR type.
            Client.Character.PetManager o = (Client.Character.PetManager)obj;
			// Pushes the value of the HostPetCharacterIds property on this particular manager
			// instance, unlike Instance, which is read statically.
			LuaManager.Push(L, o.HostPetCharacterIds);
			return 1;
		}
	}
}
