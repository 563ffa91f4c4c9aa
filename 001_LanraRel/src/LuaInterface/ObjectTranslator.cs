namespace LuaInterface
{
	using System;
	using System.Collections.Generic;
	using System.Reflection;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Moves values between C# and Lua. A C# object lives in Lua as a userdata holding an id into
	/// the object table; its metatable is the one RegisterLib made for its type (or a base type),
	/// or else the reflection metatable luaNet_objectmt. A Type is pushed as a type proxy
	/// (luaNet_class): calling it constructs, indexing it reads statics.
	/// </summary>
	public class ObjectTranslator
	{
		const string _translatorKey = "luaNet_translator";
		const string _cacheKey = "luaNet_cache";
		const string _markKey = "__luanet";
		internal const string ObjectMetatable = "luaNet_objectmt";
		internal const string ClassMetatable = "luaNet_class";

		static readonly Dictionary<int, ObjectTranslator> _translators = new Dictionary<int, ObjectTranslator>();
		static int _lastTranslatorId;

		public LuaState interpreter;
		public Dictionary<object, int> objectsBackMap = new Dictionary<object, int>(ReferenceEqualityComparer.Instance);
		readonly Dictionary<int, object> _objects = new Dictionary<int, object>();
		readonly int _id;
		int _lastObjectId;

		readonly List<Assembly> _assemblies = new List<Assembly>();
		readonly Dictionary<Type, string> _libraryMetatables = new Dictionary<Type, string>();
		readonly Dictionary<Type, string> _metatableOfType = new Dictionary<Type, string>();
		readonly Dictionary<string, LuaCSFunction> _memberFunctions = new Dictionary<string, LuaCSFunction>();
		readonly LuaCSFunction _gcFunction;

		public ObjectTranslator(LuaState interpreter, IntPtr L)
		{
			this.interpreter = interpreter;
			_id = ++_lastTranslatorId;
			_translators[_id] = this;
			LuaDLL.lua_pushnumber(L, _id);
			LuaDLL.lua_setfield(L, LuaIndexes.LUA_REGISTRYINDEX, _translatorKey);

			// Weak-valued id -> userdata table, so a pushed object keeps one userdata while alive.
			LuaDLL.lua_newtable(L);
			LuaDLL.lua_newtable(L);
			LuaDLL.lua_pushstring(L, "v");
			LuaDLL.lua_setfield(L, -2, "__mode");
			LuaDLL.lua_setmetatable(L, -2);
			LuaDLL.lua_setfield(L, LuaIndexes.LUA_REGISTRYINDEX, _cacheKey);

			_gcFunction = _CollectUserData;
			_NewMetatable(L, ObjectMetatable);
			_SetMetaFunction(L, "__index", _ObjectIndex);
			_SetMetaFunction(L, "__newindex", _ObjectNewIndex);
			_SetMetaFunction(L, "__tostring", _ToString);
			LuaDLL.lua_pop(L, 1);

			_NewMetatable(L, ClassMetatable);
			_SetMetaFunction(L, "__index", _ClassIndex);
			_SetMetaFunction(L, "__newindex", _ClassNewIndex);
			_SetMetaFunction(L, "__call", _ClassCall);
			_SetMetaFunction(L, "__tostring", _ToString);
			LuaDLL.lua_pop(L, 1);

			LuaDLL.lua_newtable(L);
			_SetMetaFunction(L, "load_assembly", _LoadAssembly);
			_SetMetaFunction(L, "import_type", _ImportType);
			LuaDLL.lua_setglobal(L, "luanet");
		}

		/// <summary>
		/// The translator of the state L (the main thread or any coroutine of it) belongs to.
		/// </summary>
		public static ObjectTranslator FromState(IntPtr L)
		{
			LuaDLL.lua_getfield(L, LuaIndexes.LUA_REGISTRYINDEX, _translatorKey);
			int id = (int)LuaDLL.lua_tonumber(L, -1);
			LuaDLL.lua_pop(L, 1);
			ObjectTranslator translator;
			_translators.TryGetValue(id, out translator);
			return translator;
		}

		internal void Release()
		{
			_translators.Remove(_id);
			_objects.Clear();
			objectsBackMap.Clear();
		}

		/// <summary>
		/// Creates (or finds) the metatable under the registry key and leaves it on the stack;
		/// userdata carrying it are recognised as C# objects and are collected through __gc.
		/// </summary>
		internal void _NewMetatable(IntPtr L, string key)
		{
			LuaDLL.luaL_newmetatable(L, key);
			LuaDLL.lua_pushboolean(L, true);
			LuaDLL.lua_setfield(L, -2, _markKey);
			_SetMetaFunction(L, "__gc", _gcFunction);
		}

		void _SetMetaFunction(IntPtr L, string name, LuaCSFunction function)
		{
			interpreter.PushCSFunction(L, function, 0);
			LuaDLL.lua_setfield(L, -2, name);
		}

		/// <summary>
		/// Objects of the type (and of types derived from it) get the metatable under this key.
		/// </summary>
		internal void SetLibraryMetatable(Type type, string key)
		{
			_libraryMetatables[type] = key;
			_metatableOfType.Clear();
		}

		string _MetatableOf(Type type)
		{
			string key;
			if (_metatableOfType.TryGetValue(type, out key))
			{
				return key;
			}
			key = ObjectMetatable;
			// System.Object's library is for plain objects only: other types without a library of
			// their own (or of a base) keep the reflection path.
			for (Type t = type; t != null && (t != typeof(object) || type == typeof(object)); t = t.BaseType)
			{
				if (_libraryMetatables.TryGetValue(t, out string found))
				{
					key = found;
					break;
				}
			}
			_metatableOfType[type] = key;
			return key;
		}

		/// <summary>
		/// null is nil; bool, numbers, enums and strings are Lua values; Lua references push
		/// their value; a Type is a type proxy; other objects are userdata.
		/// </summary>
		public void push(IntPtr L, object o)
		{
			switch (o)
			{
				case null:
					LuaDLL.lua_pushnil(L);
					return;
				case bool b:
					LuaDLL.lua_pushboolean(L, b);
					return;
				case string s:
					LuaDLL.lua_pushstring(L, s);
					return;
				case LuaTable table:
					table.push(L);
					return;
				case LuaFunction function:
					function.push(L);
					return;
				case LuaUserData userData:
					userData.push(L);
					return;
				case LuaCSFunction csFunction:
					interpreter.PushCSFunction(L, csFunction, 0);
					return;
				case Type type:
					_PushObject(L, type, ClassMetatable);
					return;
			}
			if (o is Enum || o.GetType().IsPrimitive)
			{
				LuaDLL.lua_pushnumber(L, Convert.ToDouble(o));
				return;
			}
			_PushObject(L, o, _MetatableOf(o.GetType()));
		}

		void _PushObject(IntPtr L, object o, string metatable)
		{
			int id;
			if (objectsBackMap.TryGetValue(o, out id))
			{
				LuaDLL.lua_getfield(L, LuaIndexes.LUA_REGISTRYINDEX, _cacheKey);
				LuaDLL.lua_rawgeti(L, -1, id);
				if (!LuaDLL.lua_isnil(L, -1))
				{
					LuaDLL.lua_remove(L, -2);
					return;
				}
				LuaDLL.lua_pop(L, 2);
			}
			id = ++_lastObjectId;
			_objects[id] = o;
			objectsBackMap[o] = id;
			IntPtr block = LuaDLL.lua_newuserdata(L, 4);
			Marshal.WriteInt32(block, id);
			LuaDLL.lua_getfield(L, LuaIndexes.LUA_REGISTRYINDEX, metatable);
			LuaDLL.lua_setmetatable(L, -2);
			LuaDLL.lua_getfield(L, LuaIndexes.LUA_REGISTRYINDEX, _cacheKey);
			LuaDLL.lua_pushvalue(L, -2);
			LuaDLL.lua_rawseti(L, -2, id);
			LuaDLL.lua_pop(L, 1);
		}

		/// <summary>
		/// The object id of a userdata made by this translator, or -1.
		/// </summary>
		internal int GetObjectId(IntPtr L, int index)
		{
			if (LuaDLL.lua_type(L, index) != LuaTypes.LUA_TUSERDATA || LuaDLL.lua_getmetatable(L, index) == 0)
			{
				return -1;
			}
			LuaDLL.lua_getfield(L, -1, _markKey);
			bool ours = LuaDLL.lua_toboolean(L, -1);
			LuaDLL.lua_pop(L, 2);
			return ours ? Marshal.ReadInt32(LuaDLL.lua_touserdata(L, index)) : -1;
		}

		/// <summary>
		/// The C# object of a userdata made by this translator, or null.
		/// </summary>
		internal object GetNetObject(IntPtr L, int index)
		{
			int id = GetObjectId(L, index);
			object o;
			if (id < 0 || !_objects.TryGetValue(id, out o))
			{
				return null;
			}
			return o;
		}

		/// <summary>
		/// Replaces the object a userdata stands for (a changed copy of a value type).
		/// </summary>
		internal void SetNetObject(IntPtr L, int index, object value)
		{
			int id = GetObjectId(L, index);
			if (id < 0)
			{
				return;
			}
			object old;
			if (_objects.TryGetValue(id, out old))
			{
				objectsBackMap.Remove(old);
			}
			_objects[id] = value;
			objectsBackMap[value] = id;
		}

		/// <summary>
		/// nil is null, a number a double, tables and functions are held by reference, our
		/// userdata give their object, other userdata a LuaUserData.
		/// </summary>
		public object getObject(IntPtr L, int index)
		{
			switch (LuaDLL.lua_type(L, index))
			{
				case LuaTypes.LUA_TNUMBER:
					return LuaDLL.lua_tonumber(L, index);
				case LuaTypes.LUA_TSTRING:
					return LuaDLL.lua_tostring(L, index);
				case LuaTypes.LUA_TBOOLEAN:
					return LuaDLL.lua_toboolean(L, index);
				case LuaTypes.LUA_TTABLE:
					return new LuaTable(_Ref(L, index), interpreter);
				case LuaTypes.LUA_TFUNCTION:
					return new LuaFunction(_Ref(L, index), interpreter);
				case LuaTypes.LUA_TUSERDATA:
					int id = GetObjectId(L, index);
					if (id >= 0)
					{
						object o;
						_objects.TryGetValue(id, out o);
						return o;
					}
					return new LuaUserData(_Ref(L, index), interpreter);
				default:
					return null;
			}
		}

		static int _Ref(IntPtr L, int index)
		{
			LuaDLL.lua_pushvalue(L, index);
			return LuaDLL.luaL_ref(L, LuaIndexes.LUA_REGISTRYINDEX);
		}

		public void collectObject(int id)
		{
			object o;
			if (_objects.Remove(id, out o) && objectsBackMap.TryGetValue(o, out int mapped) && mapped == id)
			{
				objectsBackMap.Remove(o);
			}
		}

		int _CollectUserData(IntPtr L)
		{
			int id = GetObjectId(L, 1);
			if (id >= 0)
			{
				collectObject(id);
			}
			return 0;
		}

		int _ToString(IntPtr L)
		{
			object o = GetNetObject(L, 1);
			LuaDLL.lua_pushstring(L, o == null ? "null" : o.ToString());
			return 1;
		}

		// luanet

		int _LoadAssembly(IntPtr L)
		{
			string name = LuaDLL.lua_tostring(L, 1);
			Assembly assembly = null;
			foreach (Assembly loaded in AppDomain.CurrentDomain.GetAssemblies())
			{
				if (loaded.GetName().Name == name)
				{
					assembly = loaded;
					break;
				}
			}
			if (assembly == null)
			{
				try
				{
					assembly = Assembly.Load(name);
				}
				catch (Exception e)
				{
					return LuaDLL.luaL_error(L, "cannot load assembly " + name + ": " + e.Message);
				}
			}
			if (!_assemblies.Contains(assembly))
			{
				_assemblies.Add(assembly);
			}
			return 0;
		}

		int _ImportType(IntPtr L)
		{
			push(L, FindType(LuaDLL.lua_tostring(L, 1)));
			return 1;
		}

		/// <summary>
		/// A type by full name in the loaded assemblies (those given to load_assembly first), or
		/// by short name in the loaded assemblies.
		/// </summary>
		internal Type FindType(string name)
		{
			if (string.IsNullOrEmpty(name))
			{
				return null;
			}
			List<Assembly> assemblies = new List<Assembly>(_assemblies);
			assemblies.AddRange(AppDomain.CurrentDomain.GetAssemblies());
			foreach (Assembly assembly in assemblies)
			{
				Type type = assembly.GetType(name);
				if (type != null)
				{
					return type;
				}
			}
			foreach (Assembly assembly in _assemblies)
			{
				foreach (Type type in assembly.GetExportedTypes())
				{
					if (type.Name == name)
					{
						return type;
					}
				}
			}
			return Type.GetType(name);
		}

		// Reflection access for objects and type proxies

		int _ObjectIndex(IntPtr L)
		{
			object o = GetNetObject(L, 1);
			string name = LuaDLL.lua_tostring(L, 2);
			return _Index(L, o.GetType(), o, name);
		}

		int _ClassIndex(IntPtr L)
		{
			Type type = (Type)GetNetObject(L, 1);
			string name = LuaDLL.lua_tostring(L, 2);
			return _Index(L, type, null, name);
		}

		int _Index(IntPtr L, Type type, object target, string name)
		{
			BindingFlags flags = BindingFlags.Public | (target == null ? BindingFlags.Static : BindingFlags.Instance);
			if (name == null)
			{
				LuaDLL.lua_pushnil(L);
				return 1;
			}
			FieldInfo field = type.GetField(name, flags);
			if (field != null)
			{
				push(L, field.GetValue(target));
				return 1;
			}
			PropertyInfo property = type.GetProperty(name, flags);
			if (property != null && property.GetIndexParameters().Length == 0)
			{
				push(L, property.GetValue(target));
				return 1;
			}
			if (type.GetMember(name, MemberTypes.Method, flags).Length > 0)
			{
				interpreter.PushCSFunction(L, _MemberFunction(type, name, target == null), 0);
				return 1;
			}
			LuaDLL.lua_pushnil(L);
			return 1;
		}

		int _ObjectNewIndex(IntPtr L)
		{
			object o = GetNetObject(L, 1);
			return _NewIndex(L, o.GetType(), o, LuaDLL.lua_tostring(L, 2));
		}

		int _ClassNewIndex(IntPtr L)
		{
			return _NewIndex(L, (Type)GetNetObject(L, 1), null, LuaDLL.lua_tostring(L, 2));
		}

		int _NewIndex(IntPtr L, Type type, object target, string name)
		{
			BindingFlags flags = BindingFlags.Public | (target == null ? BindingFlags.Static : BindingFlags.Instance);
			object value;
			FieldInfo field = name == null ? null : type.GetField(name, flags);
			if (field != null && _TryConvert(L, 3, field.FieldType, out value))
			{
				field.SetValue(target, value);
				return 0;
			}
			PropertyInfo property = name == null ? null : type.GetProperty(name, flags);
			if (property != null && property.CanWrite && _TryConvert(L, 3, property.PropertyType, out value))
			{
				property.SetValue(target, value);
				return 0;
			}
			return LuaDLL.luaL_error(L, "cannot set " + name + " on " + type.FullName);
		}

		int _ClassCall(IntPtr L)
		{
			Type type = (Type)GetNetObject(L, 1);
			int count = LuaDLL.lua_gettop(L) - 1;
			foreach (ConstructorInfo constructor in type.GetConstructors())
			{
				object[] args;
				if (_TryArguments(L, 2, count, constructor.GetParameters(), out args))
				{
					push(L, constructor.Invoke(args));
					return 1;
				}
			}
			return LuaDLL.luaL_error(L, "no constructor of " + type.FullName + " takes these " + count + " arguments");
		}

		/// <summary>
		/// One function per type, member name and kind, so repeated lookups reuse one Lua function.
		/// </summary>
		LuaCSFunction _MemberFunction(Type type, string name, bool isStatic)
		{
			string key = (isStatic ? "static:" : "instance:") + type.AssemblyQualifiedName + ":" + name;
			LuaCSFunction function;
			if (!_memberFunctions.TryGetValue(key, out function))
			{
				function = L => _CallMethod(L, type, name, isStatic);
				_memberFunctions[key] = function;
			}
			return function;
		}

		/// <summary>
		/// Calls the first overload the Lua arguments fit. An instance call takes its target from
		/// argument 1 (obj:Method(...)).
		/// </summary>
		int _CallMethod(IntPtr L, Type type, string name, bool isStatic)
		{
			int top = LuaDLL.lua_gettop(L);
			object target = null;
			int first = 1;
			if (!isStatic)
			{
				target = GetNetObject(L, 1);
				if (target == null || !type.IsInstanceOfType(target))
				{
					return LuaDLL.luaL_error(L, "method " + name + " of " + type.FullName + " needs an object: call it with ':'");
				}
				first = 2;
			}
			int count = top - first + 1;
			BindingFlags flags = BindingFlags.Public | (isStatic ? BindingFlags.Static : BindingFlags.Instance);
			foreach (MethodInfo method in type.GetMethods(flags))
			{
				object[] args;
				if (method.Name != name || method.IsGenericMethodDefinition
					|| !_TryArguments(L, first, count, method.GetParameters(), out args))
				{
					continue;
				}
				object result;
				try
				{
					result = method.Invoke(target, args);
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException ?? e;
				}
				if (method.ReturnType == typeof(void))
				{
					return 0;
				}
				push(L, result);
				return 1;
			}
			return LuaDLL.luaL_error(L, "no overload of " + type.FullName + "." + name + " takes these " + count + " arguments");
		}

		bool _TryArguments(IntPtr L, int first, int count, ParameterInfo[] parameters, out object[] args)
		{
			args = null;
			if (parameters.Length != count)
			{
				return false;
			}
			object[] values = new object[count];
			for (int i = 0; i < count; i++)
			{
				if (!_TryConvert(L, first + i, parameters[i].ParameterType, out values[i]))
				{
					return false;
				}
			}
			args = values;
			return true;
		}

		/// <summary>
		/// Converts the Lua value for a parameter of the given type. A string names a type where a
		/// Type is expected (AddComponent('ParticleSystem')).
		/// </summary>
		bool _TryConvert(IntPtr L, int index, Type type, out object value)
		{
			value = null;
			Type underlying = Nullable.GetUnderlyingType(type) ?? type;
			switch (LuaDLL.lua_type(L, index))
			{
				case LuaTypes.LUA_TNIL:
				case LuaTypes.LUA_TNONE:
					return !type.IsValueType || underlying != type;
				case LuaTypes.LUA_TNUMBER:
					double number = LuaDLL.lua_tonumber(L, index);
					if (underlying.IsEnum)
					{
						value = Enum.ToObject(underlying, (long)number);
						return true;
					}
					if (underlying.IsPrimitive && underlying != typeof(bool) && underlying != typeof(IntPtr) && underlying != typeof(UIntPtr))
					{
						value = Convert.ChangeType(number, underlying);
						return true;
					}
					value = number;
					return type.IsAssignableFrom(typeof(double));
				case LuaTypes.LUA_TSTRING:
					string text = LuaDLL.lua_tostring(L, index);
					if (type == typeof(Type))
					{
						value = _FindComponentType(text);
						return value != null;
					}
					value = text;
					return type.IsAssignableFrom(typeof(string));
				case LuaTypes.LUA_TBOOLEAN:
					value = LuaDLL.lua_toboolean(L, index);
					return underlying == typeof(bool) || type == typeof(object);
				default:
					value = getObject(L, index);
					return value != null && type.IsInstanceOfType(value);
			}
		}

		Type _FindComponentType(string name)
		{
			return FindType(name) ?? FindType("UnityEngine." + name);
		}
	}
}
