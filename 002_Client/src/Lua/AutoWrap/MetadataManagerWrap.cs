/*
 * Makes the metadata manager usable from Lua by registering it as "Metadata.MetadataManager", with
 * a table of C# callbacks and a table of read-only fields. Each callback reads its arguments from
 * the Lua stack by position, checks their number with lua_gettop, calls the managed member and
 * pushes any result. Its return value is the number of values pushed back to Lua. For instance
 * methods, stack index 1 holds the manager itself, so Lua calls them with colon syntax. Scripts
 * cannot construct the manager and reach it through the Instance field. Where the managed method
 * has a trailing bool, a two-argument call passes false and a three-argument call reads the bool
 * from index 3.
 */
using System;
using System.Collections.Generic;
using Lua;
using LuaInterface;
namespace Lua.AutoWrap
{
	public class MetadataManagerWrap
	{
		public MetadataManagerWrap()
		{
		}
		/// <summary>
		/// Builds the method and field tables and passes them to LuaManager.RegisterLib with
		/// typeof(object) as the parent type. Register must run on a live Lua state before any
		/// script touches the type.
		/// </summary>
		public static void Register(System.IntPtr L)
		{
			LuaMethod[] regs = new LuaMethod[]{
			new LuaMethod("New", New),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__tostring", __tostring),
			new LuaMethod("Clear", Clear),
			new LuaMethod("Deserialize", Deserialize),
			new LuaMethod("Dispose", Dispose),
			new LuaMethod("DisposeEx", DisposeEx),
			new LuaMethod("EnableXmlMetadata", EnableXmlMetadata),
			new LuaMethod("GetConfig", GetConfig),
			new LuaMethod("GetGlobalLoadAid", GetGlobalLoadAid),
			new LuaMethod("GetMetadataVersion", GetMetadataVersion),
			new LuaMethod("GetTemplate", GetTemplate),
			new LuaMethod("GetTemplateTable", GetTemplateTable),
			new LuaMethod("LoadIncreamentStream", LoadIncreamentStream),
			new LuaMethod("LoadRawStream", LoadRawStream),
			new LuaMethod("TranslateLocaleText", TranslateLocaleText),
			};
			
			// Every field has a getter and a null setter, so Lua can read these values but cannot
			// assign them through this binding.
			LuaField[] fields = new LuaField[]{
			new LuaField("RawMetadataBaseIndex", get_RawMetadataBaseIndex, null),
			new LuaField("Instance", get_Instance, null),
			new LuaField("IsXmlMetadata", get_IsXmlMetadata, null),
			};
			LuaManager.RegisterLib(L, "Metadata.MetadataManager", typeof(Metadata.MetadataManager), regs, fields, typeof(object));
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int New(System.IntPtr L)
		{
			// Raises a Lua error whatever the arguments, so a script has to use the Instance field
			// instead of New.
			LuaDLL.luaL_error(L, "No constructor for Metadata.MetadataManager");
			return 0;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int GetClassType(System.IntPtr L)
		{
			// The Type pushed here is what GetConfig, GetTemplate and GetTemplateTable expect at
			// stack index 2, because they cast that slot to System.Type.
			LuaManager.Push(L, typeof(Metadata.MetadataManager));
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int __tostring(System.IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			// Only the object itself is accepted, as Lua supplies when it invokes the __tostring
			// metamethod.
			if(count == 1)
			{
				Metadata.MetadataManager obj = (Metadata.MetadataManager)LuaManager.GetNetObject(L, 1);
				string s = obj.ToString();
				LuaDLL.lua_pushstring(L, s);
				return 1;
			}
			else
			{
				LuaDLL.luaL_error(L, "Metadata.MetadataManager.__tostring"+": invalid arguments count:"+count);
				return 0;
			}
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int Clear(System.IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			if(count == 1)
			{
				Metadata.MetadataManager obj = (Metadata.MetadataManager)LuaManager.GetNetObject(L, 1);
				obj.Clear();
				return 0;
			}
			else
			{
				// The argument count is appended directly to the message, so a call with two
				// arguments reports "...MetadataManager.Clear2".
				LuaDLL.luaL_error(L, "invalid arguments to method: Metadata.MetadataManager.Clear"+count);
				return 0;
			}
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int Deserialize(System.IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			// Expects the manager at index 1 and the string to deserialize at index 2.
			if(count == 2)
			{
				Metadata.MetadataManager obj = (Metadata.MetadataManager)LuaManager.GetNetObject(L, 1);
				string arg0 =LuaManager.GetString(L, 2);
				obj.Deserialize(arg0);
				return 0;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Metadata.MetadataManager.Deserialize"+count);
				return 0;
			}
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int Dispose(System.IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			if(count == 1)
			{
				Metadata.MetadataManager obj = (Metadata.MetadataManager)LuaManager.GetNetObject(L, 1);
				obj.Dispose();
				return 0;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Metadata.MetadataManager.Dispose"+count);
				return 0;
			}
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int DisposeEx(System.IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			if(count == 1)
			{
				// This casts to IDisposable rather than to MetadataManager, so any disposable
				// object at index 1 is handed to Unique.ExtendedIDisposable.DisposeEx.
				System.IDisposable obj = (System.IDisposable)LuaManager.GetNetObject(L, 1);
				Unique.ExtendedIDisposable.DisposeEx(obj);
				return 0;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Metadata.MetadataManager.DisposeEx"+count);
				return 0;
			}
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int EnableXmlMetadata(System.IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			if(count == 1)
			{
				Metadata.MetadataManager obj = (Metadata.MetadataManager)LuaManager.GetNetObject(L, 1);
				obj.EnableXmlMetadata();
				return 0;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Metadata.MetadataManager.EnableXmlMetadata"+count);
				return 0;
			}
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int GetConfig(System.IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			// With two arguments the bool parameter is fixed to false; the three-argument branch
			// below reads it from index 3.
			if(count == 2)
			{
				Metadata.MetadataManager obj = (Metadata.MetadataManager)LuaManager.GetNetObject(L, 1);
				System.Type arg0 = (System.Type)LuaManager.GetNetObject(L, 2);
				Metadata.Config o = obj.GetConfig(arg0,false);
				LuaManager.Push(L,o);
				return 1;
			}
			else if(count == 3)
			{
				Metadata.MetadataManager obj = (Metadata.MetadataManager)LuaManager.GetNetObject(L, 1);
				System.Type arg0 = (System.Type)LuaManager.GetNetObject(L, 2);
				bool arg1 =LuaManager.GetBoolean(L, 3);
				Metadata.Config o = obj.GetConfig(arg0,arg1);
				LuaManager.Push(L,o);
				return 1;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Metadata.MetadataManager.GetConfig"+count);
				return 0;
			}
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int GetGlobalLoadAid(System.IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			// This member is static and accepts zero arguments. Calling it with colon syntax
			// pushes the table as an argument, gives a count of 1 and raises the error, so scripts
			// must call MetadataManager.GetGlobalLoadAid().
			if(count == 0)
			{
				var o = Metadata.MetadataManager.GetGlobalLoadAid();
				LuaManager.Push(L,o);
				return 1;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Metadata.MetadataManager.GetGlobalLoadAid"+count);
				return 0;
			}
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int GetMetadataVersion(System.IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			if(count == 1)
			{
				Metadata.MetadataManager obj = (Metadata.MetadataManager)LuaManager.GetNetObject(L, 1);
				int o = obj.GetMetadataVersion();
				// The int result is pushed as a Lua number.
				LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Metadata.MetadataManager.GetMetadataVersion"+count);
				return 0;
			}
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int GetTemplate(System.IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			// Expects the manager, a Type at index 2 and the template's integer key at index 3.
			if(count == 3)
			{
				Metadata.MetadataManager obj = (Metadata.MetadataManager)LuaManager.GetNetObject(L, 1);
				System.Type arg0 = (System.Type)LuaManager.GetNetObject(L, 2);
				int arg1 =(int)LuaManager.GetNumber(L, 3);
				Metadata.Template o = obj.GetTemplate(arg0,arg1);
				LuaManager.Push(L,o);
				return 1;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Metadata.MetadataManager.GetTemplate"+count);
				return 0;
			}
		}

		/// <summary>
		/// The table's pairs in id order as a list (null for no table).
		/// </summary>
		private static System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<int,Metadata.Template>> _Pairs(Metadata.TemplateTable table)
		{
			// A null table maps to a null list, so Push receives null rather than an empty list.
			if (table == null)
			{
				return null;
			}
			// The list is presized to table.Count so copying does not regrow it, and it keeps
			// whatever order the table's enumerator yields.
			var pairs = new System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<int,Metadata.Template>>(table.Count);
			foreach (var pair in table)
			{
				pairs.Add(pair);
			}
			return pairs;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int GetTemplateTable(System.IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			if(count == 2)
			{
				Metadata.MetadataManager obj = (Metadata.MetadataManager)LuaManager.GetNetObject(L, 1);
				System.Type arg0 = (System.Type)LuaManager.GetNetObject(L, 2);
				Metadata.TemplateTable o = obj.GetTemplateTable(arg0,false);
				// The table is pushed through the generic overload as a list of its
				// int-to-Template pairs rather than as a plain object.
				LuaManager.Push<System.Collections.Generic.KeyValuePair<int,Metadata.Template>>(L,_Pairs(o));
				return 1;
			}
			else if(count == 3)
			{
				Metadata.MetadataManager obj = (Metadata.MetadataManager)LuaManager.GetNetObject(L, 1);
				System.Type arg0 = (System.Type)LuaManager.GetNetObject(L, 2);
				bool arg1 =LuaManager.GetBoolean(L, 3);
				Metadata.TemplateTable o = obj.GetTemplateTable(arg0,arg1);
				// This is the same list conversion as the two-argument branch, with the bool taken
				// from index 3 instead of defaulting to false.
				LuaManager.Push<System.Collections.Generic.KeyValuePair<int,Metadata.Template>>(L,_Pairs(o));
				return 1;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Metadata.MetadataManager.GetTemplateTable"+count);
				return 0;
			}
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int LoadIncreamentStream(System.IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			if(count == 2)
			{
				Metadata.MetadataManager obj = (Metadata.MetadataManager)LuaManager.GetNetObject(L, 1);
				// The object at index 2 is cast to System.IO.Stream and passed on as is.
				System.IO.Stream arg0 = (System.IO.Stream)LuaManager.GetNetObject(L, 2);
				obj.LoadIncreamentStream(arg0);
				return 0;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Metadata.MetadataManager.LoadIncreamentStream"+count);
				return 0;
			}
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int LoadRawStream(System.IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			if(count == 2)
			{
				Metadata.MetadataManager obj = (Metadata.MetadataManager)LuaManager.GetNetObject(L, 1);
				System.IO.Stream arg0 = (System.IO.Stream)LuaManager.GetNetObject(L, 2);
				// Whatever LoadRawStream returns is pushed through the untyped Push overload. The
				// bool defaults to false here, as in GetConfig.
				var o = obj.LoadRawStream(arg0,false);
				LuaManager.Push(L,o);
				return 1;
			}
			else if(count == 3)
			{
				Metadata.MetadataManager obj = (Metadata.MetadataManager)LuaManager.GetNetObject(L, 1);
				System.IO.Stream arg0 = (System.IO.Stream)LuaManager.GetNetObject(L, 2);
				bool arg1 =LuaManager.GetBoolean(L, 3);
				var o = obj.LoadRawStream(arg0,arg1);
				LuaManager.Push(L,o);
				return 1;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Metadata.MetadataManager.LoadRawStream"+count);
				return 0;
			}
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int TranslateLocaleText(System.IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			if(count == 2)
			{
				Metadata.MetadataManager obj = (Metadata.MetadataManager)LuaManager.GetNetObject(L, 1);
				string arg0 =LuaManager.GetString(L, 2);
				// Nothing is pushed back, so from Lua this call yields no values.
				obj.TranslateLocaleText(arg0);
				return 0;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Metadata.MetadataManager.TranslateLocaleText"+count);
				return 0;
			}
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int get_RawMetadataBaseIndex(System.IntPtr L)
		{
			// Pushes the constant 9999 directly instead of reading a member of the manager, so the
			// value does not depend on manager state.
			LuaManager.Push(L, 9999);
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int get_Instance(System.IntPtr L)
		{
			// The static Instance is read on every access, so Lua sees the value current at that
			// moment.
			LuaManager.Push(L, Metadata.MetadataManager.Instance);
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int get_IsXmlMetadata(System.IntPtr L)
		{
			// The object being indexed arrives at stack index 1. A nil there raises an error
			// worded like Lua's own indexing error.
			object o = LuaManager.GetLuaObject(L, 1);
			if(o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index IsXmlMetadata on a nil value");
			}
			Metadata.MetadataManager obj = (Metadata.MetadataManager)o;
			LuaManager.Push(L,obj.IsXmlMetadata);
			return 1;
		}

	}

}
