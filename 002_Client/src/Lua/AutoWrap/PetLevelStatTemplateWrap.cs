/*
 * Exposes PetLevelStatTemplate to Lua scripts. Register builds a method table (constructor, type
 * query, string conversion) and a field table with one field. It hands both to
 * LuaManager.RegisterLib with typeof(Template) as the parent type. Every callback follows the Lua
 * C function convention: it reads its arguments from the stack behind L and returns how many
 * values it pushed.
 */
using System;
using Lua;
using LuaInterface;
using Metadata;

namespace Lua.AutoWrap
{
	public class PetLevelStatTemplateWrap
	{
		public PetLevelStatTemplateWrap()
		{
			mVjiDBJbRPt2wl7USA.UNrqlvEiaD5r6WCLZt.IxiV0wQzkrJlf();
		}

		/// <summary>
		/// Must run against a live state before scripts can use the class; each name is fetched
		/// through AiVF0Wc6T by id rather than written as a literal.
		/// </summary>
		public static void Register(IntPtr L)
		{
			LuaMethod[] regs = new LuaMethod[]
			{
				new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(157220), new LuaCSFunction(PetLevelStatTemplateWrap.New)),
				new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(157230), new LuaCSFunction(PetLevelStatTemplateWrap.GetClassType)),
				new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(54038), new LuaCSFunction(PetLevelStatTemplateWrap.__tostring))
			};
			LuaField[] regs2 = new LuaField[]
			{
				new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(576818), new LuaCSFunction(PetLevelStatTemplateWrap.get_petstat), null)
			};
			LuaManager.RegisterLib(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(576836), typeof(PetLevelStatTemplate), regs, regs2, typeof(Template));
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int New(IntPtr L)
		{
			int num = LuaDLL.lua_gettop(L);
			// Only a call with no arguments builds an object; any other count raises a Lua error
			// whose message ends with the count, so calling with two arguments appends 2.
			if (num == 0)
			{
				PetLevelStatTemplate o = new PetLevelStatTemplate();
				LuaManager.Push(L, o);
				return 1;
			}
			LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(576898) + num);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int GetClassType(IntPtr L)
		{
			LuaManager.Push(L, typeof(PetLevelStatTemplate));
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int __tostring(IntPtr L)
		{
			int num = LuaDLL.lua_gettop(L);
			// Exactly one argument, the object itself, is accepted, and its C# ToString result
			// goes back as a Lua string.
			if (num == 1)
			{
				PetLevelStatTemplate petLevelStatTemplate = (PetLevelStatTemplate)LuaManager.GetNetObject(L, 1);
				string str = petLevelStatTemplate.ToString();
				LuaDLL.lua_pushstring(L, str);
				return 1;
			}
			LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(577024) + num);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int get_petstat(IntPtr L)
		{
			// Slot 1 holds the object whose field is read; if it yields null, a Lua error is
			// raised before the cast.
			object luaObject = LuaManager.GetLuaObject(L, 1);
			if (luaObject == null)
			{
				LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(577164));
			}
			PetLevelStatTemplate petLevelStatTemplate = (PetLevelStatTemplate)luaObject;
			LuaManager.Push(L, petLevelStatTemplate.petstat);
			return 1;
		}
	}
}
