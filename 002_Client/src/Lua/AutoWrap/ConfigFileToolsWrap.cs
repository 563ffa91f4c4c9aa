/*
 * Exposes Unique.ConfigFileTools to Lua under that name, with object as the parent type, using the
 * same stack convention as the Component wrapper: the instance sits in slot 1, arguments follow,
 * and each callback returns how many values it pushed. Scripts reach an object through the
 * Instance field, whose getter reads nothing from the stack. They then call CreateConfigFile on
 * it, read ConfigFile and ConfigFileUrl, or read and write the auditTypeInitedFromGameServer flag.
 */
using System;
using Lua;
using LuaInterface;

namespace Lua.AutoWrap
{
    public class ConfigFileToolsWrap
    {
        public ConfigFileToolsWrap() {}

        public static void Register(IntPtr L)
        {
            LuaMethod[] funcs = new LuaMethod[] {
                new LuaMethod("New", New),
                new LuaMethod("GetClassType", GetClassType),
                new LuaMethod("CreateConfigFile", CreateConfigFile),
            };

            // Only auditTypeInitedFromGameServer is given a setter; Instance, ConfigFile and
            // ConfigFileUrl are registered with null setters.
            LuaField[] fields = new LuaField[] {
                new LuaField("Instance", get_Instance, null),
				new LuaField("ConfigFile", get_ConfigFile, null),
				new LuaField("ConfigFileUrl", get_ConfigFileUrl, null),
				new LuaField("auditTypeInitedFromGameServer", get_auditTypeInitedFromGameServer, set_auditTypeInitedFromGameServer),
            };
            
            LuaManager.RegisterLib(L, "Unique.ConfigFileTools", typeof(Unique.ConfigFileTools), funcs, fields, typeof(object));
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int New(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            // Accepts only a call with no arguments and pushes a newly constructed
            // ConfigFileTools.
            if (count == 0)
            {
                Unique.ConfigFileTools obj = new Unique.ConfigFileTools();
                LuaManager.Push(L, obj);
                return 1;
            }
            else
            {
                LuaDLL.luaL_error(L, "ConfigFileTools.New do not have " + count);
                return 0;
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int GetClassType(IntPtr L)
        {
			LuaManager.Push(L, typeof(Unique.ConfigFileTools));
			return 1;
		}

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int CreateConfigFile(IntPtr L)
        {
			int count = LuaDLL.lua_gettop(L);
			
			if (count == 2)
			{
				Unique.ConfigFileTools obj = (Unique.ConfigFileTools)(LuaManager.GetNetObject(L, 1));
				// Slot 2 must already hold a CLR byte[] object. Any other value makes this cast
				// throw InvalidCastException before CreateConfigFile runs.
				byte[] arg0 = (byte[])LuaManager.GetNetObject(L, 2);
				obj.CreateConfigFile(arg0);
				return 0;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Unique.ConfigFileTools.CreateConfigFile" + count);
				return 0;
			}
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_Instance(IntPtr L)
        {
            // Instance is read as a static member, so slot 1 is never inspected and no nil check
            // is made here.
            LuaManager.Push(L, Unique.ConfigFileTools.Instance);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_ConfigFile(IntPtr L)
        {
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index ConfigFile on a nil value");
			}
            Unique.ConfigFileTools obj = (Unique.ConfigFileTools)o;
			LuaManager.Push(L, obj.ConfigFile);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_ConfigFileUrl(IntPtr L)
        {
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index ConfigFileUrl on a nil value");
			}
            Unique.ConfigFileTools obj = (Unique.ConfigFileTools)o;
			LuaManager.Push(L, obj.ConfigFileUrl);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_auditTypeInitedFromGameServer(IntPtr L)
        {
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index auditTypeInitedFromGameServer on a nil value");
			}
            Unique.ConfigFileTools obj = (Unique.ConfigFileTools)o;
			LuaManager.Push(L, obj.auditTypeInitedFromGameServer);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int set_auditTypeInitedFromGameServer(IntPtr L)
        {
			object o = LuaManager.GetLuaObject(L, 1);
            if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index auditTypeInitedFromGameServer on a nil value");
			}
			Unique.ConfigFileTools obj = (Unique.ConfigFileTools)o;
			// As with the Component tag setter, the new value comes from slot 3 and is converted
			// with GetBoolean before it is assigned.
			obj.auditTypeInitedFromGameServer = LuaManager.GetBoolean(L, 3);
            return 0;
        }
    }
}
