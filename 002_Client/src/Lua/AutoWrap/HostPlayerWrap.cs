/*
 * Exposes HostPlayer to Lua as "Client.Character.HostPlayer", registering thirteen callable
 * functions and one read-only field with Player as the parent type. Most callbacks check the Lua
 * stack height, take the instance from slot 1 and convert the remaining slots to C# arguments.
 * They then call the matching HostPlayer member, push any result and return the number of values
 * pushed. The event pairs need care: each add_ function wraps a Lua function in a C# delegate,
 * subscribes it and hands that same delegate back to Lua, and the matching remove_ function needs
 * that returned delegate to unsubscribe. A wrong argument count raises a Lua error that names the
 * method and appends the count.
 */
using Lua;
using LuaInterface;
using System;
namespace Lua.AutoWrap
{
	public class HostPlayerWrap
	{
		public HostPlayerWrap()
		{

		}

		public static void Register(IntPtr L)
		{
			// The strings are the names Lua scripts call; each maps to the static callback of the
			// same name further down.
			LuaMethod[] methods = new LuaMethod[]
			{
				new LuaMethod("New", New),
				new LuaMethod("GetClassType", GetClassType),
				new LuaMethod("add_OnStatusEffectStarted", add_OnStatusEffectStarted),
				new LuaMethod("add_OnStatusEffectStopped", add_OnStatusEffectStopped),
				new LuaMethod("remove_OnStatusEffectStarted", remove_OnStatusEffectStarted),
				new LuaMethod("remove_OnStatusEffectStopped", remove_OnStatusEffectStopped),
				new LuaMethod("DebugDraw", DebugDraw),
				new LuaMethod("Destroy", Destroy),
				new LuaMethod("GetRelationship", GetRelationship),
				new LuaMethod("GetSkillParticipantType", GetSkillParticipantType),
				new LuaMethod("OnStatusFinished", OnStatusFinished),
				new LuaMethod("OnStatusStarted", OnStatusStarted),
				new LuaMethod("StartPassiveSkills", StartPassiveSkills),
			};

			// The getter is paired with a null setter, so GetSFXRTPCValue can be read from Lua but
			// not assigned.
			LuaField[] fields = new LuaField[]
			{
				new LuaField("GetSFXRTPCValue", get_GetSFXRTPCValue, null),
			};

			Lua.LuaManager.RegisterLib(L, "Client.Character.HostPlayer", typeof(Client.Character.HostPlayer), methods, fields, typeof(Client.Character.Player));
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int New(IntPtr L)
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Only a zero-argument call constructs a player; one argument, for example, raises
			// "New object failed.1".
			if (count == 0)
			{
				var obj = new global::Client.Character.HostPlayer();
				Lua.LuaManager.Push(L, obj);
				return 1;
			}

			LuaInterface.LuaDLL.luaL_error(L, "New object failed." + count);
			return 0;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int GetClassType(IntPtr L)
		{
			// Pushes the Type object itself rather than an instance, so Lua receives a handle to
			// the C# type.
			Lua.LuaManager.Push(L, typeof(global::Client.Character.HostPlayer));
			return 1;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int add_OnStatusEffectStarted(IntPtr L)
		{
			// This callback does not check the argument count: slot 1 must hold the HostPlayer and
			// slot 2 the Lua handler.
			global::Client.Character.HostPlayer obj = (global::Client.Character.HostPlayer)Lua.LuaManager.GetNetObject(L, 1);
			LuaInterface.LuaFunction arg2 = Lua.LuaManager.GetFunction(L, 2);
			// The closure captures arg2, so each time the event fires, the Lua function is called
			// with the player and the status effect. A nil handler yields a null delegate, and
			// adding null to an event leaves it unchanged.
			System.Action<Client.Character.HostPlayer,Unique.Skill.StatusEffect> cb = (arg2!=null) ? delegate (Client.Character.HostPlayer p0,Unique.Skill.StatusEffect p1)
			{
				arg2.CallAction(p0, p1);
			} : null;
			obj.OnStatusEffectStarted += cb;
			// The new delegate is pushed back because it is the only value
			// remove_OnStatusEffectStarted can use. Two separately created wrappers around the
			// same Lua function are different delegates, so -= would not match them.
			Lua.LuaManager.Push(L, cb);
			return 1;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int add_OnStatusEffectStopped(IntPtr L)
		{
			global::Client.Character.HostPlayer obj = (global::Client.Character.HostPlayer)Lua.LuaManager.GetNetObject(L, 1);
			LuaInterface.LuaFunction arg2 = Lua.LuaManager.GetFunction(L, 2);
			// The wrapping and return are the same as in add_OnStatusEffectStarted, but the
			// delegate is subscribed to the stopped event; pair it with
			// remove_OnStatusEffectStopped.
			System.Action<Client.Character.HostPlayer,Unique.Skill.StatusEffect> cb = (arg2!=null) ? delegate (Client.Character.HostPlayer p0,Unique.Skill.StatusEffect p1)
			{
				arg2.CallAction(p0, p1);
			} : null;
			obj.OnStatusEffectStopped += cb;
			Lua.LuaManager.Push(L, cb);
			return 1;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int remove_OnStatusEffectStarted(IntPtr L)
		{
			global::Client.Character.HostPlayer obj = (global::Client.Character.HostPlayer)Lua.LuaManager.GetNetObject(L, 1);
			// Slot 2 must be the delegate object returned by the matching add_ call; removing a
			// delegate that is not subscribed leaves the event unchanged.
			System.Action<Client.Character.HostPlayer,Unique.Skill.StatusEffect> arg2 = (System.Action<Client.Character.HostPlayer,Unique.Skill.StatusEffect>)Lua.LuaManager.GetNetObject(L, 2);
			obj.OnStatusEffectStarted -= arg2;
			return 0;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int remove_OnStatusEffectStopped(IntPtr L)
		{
			global::Client.Character.HostPlayer obj = (global::Client.Character.HostPlayer)Lua.LuaManager.GetNetObject(L, 1);
			System.Action<Client.Character.HostPlayer,Unique.Skill.StatusEffect> arg2 = (System.Action<Client.Character.HostPlayer,Unique.Skill.StatusEffect>)Lua.LuaManager.GetNetObject(L, 2);
			obj.OnStatusEffectStopped -= arg2;
			return 0;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int DebugDraw(IntPtr L)
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				global::Client.Character.HostPlayer obj = (global::Client.Character.HostPlayer)Lua.LuaManager.GetNetObject(L, 1);
				obj.DebugDraw();
				return 0;
			}

			LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.HostPlayer.DebugDraw" + count);
			return 0;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int Destroy(IntPtr L)
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				global::Client.Character.HostPlayer obj = (global::Client.Character.HostPlayer)Lua.LuaManager.GetNetObject(L, 1);
				obj.Destroy();
				return 0;
			}

			LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.HostPlayer.Destroy" + count);
			return 0;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int GetRelationship(IntPtr L)
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				global::Client.Character.HostPlayer obj = (global::Client.Character.HostPlayer)Lua.LuaManager.GetNetObject(L, 1);
				Unique.Relationship o = obj.GetRelationship();
				// Relationship is an enum, so it reaches Lua as its integer value.
				LuaInterface.LuaDLL.lua_pushnumber(L, (int)o);
				return 1;
			}

			LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.HostPlayer.GetRelationship" + count);
			return 0;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int GetSkillParticipantType(IntPtr L)
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				global::Client.Character.HostPlayer obj = (global::Client.Character.HostPlayer)Lua.LuaManager.GetNetObject(L, 1);
				System.Int32 o = obj.GetSkillParticipantType();
				// The Int32 result is pushed as a plain Lua number.
				LuaInterface.LuaDLL.lua_pushnumber(L, o);
				return 1;
			}

			LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.HostPlayer.GetSkillParticipantType" + count);
			return 0;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int OnStatusFinished(IntPtr L)
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Three slots are needed: the player, the StatusEffect object and a boolean flag, read
			// in that order.
			if (count == 3)
			{
				global::Client.Character.HostPlayer obj = (global::Client.Character.HostPlayer)Lua.LuaManager.GetNetObject(L, 1);
				Unique.Skill.StatusEffect arg1 = (Unique.Skill.StatusEffect)Lua.LuaManager.GetNetObject(L, 2);
				System.Boolean arg2 = Lua.LuaManager.GetBoolean(L, 3);
				obj.OnStatusFinished(arg1,arg2);
				return 0;
			}

			LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.HostPlayer.OnStatusFinished" + count);
			return 0;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int OnStatusStarted(IntPtr L)
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Two slots are needed: the player and the StatusEffect that started.
			if (count == 2)
			{
				global::Client.Character.HostPlayer obj = (global::Client.Character.HostPlayer)Lua.LuaManager.GetNetObject(L, 1);
				Unique.Skill.StatusEffect arg1 = (Unique.Skill.StatusEffect)Lua.LuaManager.GetNetObject(L, 2);
				obj.OnStatusStarted(arg1);
				return 0;
			}

			LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.HostPlayer.OnStatusStarted" + count);
			return 0;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int StartPassiveSkills(IntPtr L)
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				global::Client.Character.HostPlayer obj = (global::Client.Character.HostPlayer)Lua.LuaManager.GetNetObject(L, 1);
				obj.StartPassiveSkills();
				return 0;
			}

			LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.HostPlayer.StartPassiveSkills" + count);
			return 0;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int get_GetSFXRTPCValue(System.IntPtr L)
		{
			// This runs as a field getter, so slot 1 is the object being indexed; a nil object
			// raises the Lua error before the cast.
			object o = Lua.LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index GetSFXRTPCValue on a nil value");
			}

			Client.Character.HostPlayer obj = (Client.Character.HostPlayer)o;
			Lua.LuaManager.Push(L, obj.GetSFXRTPCValue);
			return 1;
		}
	}
}
