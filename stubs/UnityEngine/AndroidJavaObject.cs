// Stand-in for Unity's engine: AndroidJavaObject/AndroidJavaClass. No Java VM runs here: a Java class exists only where a
// stand-in registers a C# class under its Java name; any other name fails as a missing class does on a device.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class AndroidJavaObject : IDisposable
	{
		/// <summary>Java class name to the C# class standing in for it (filled by the plug-in stand-ins).</summary>
		internal static readonly Dictionary<string, Type> Classes = new Dictionary<string, Type>();

		/// <summary>Starts the plug-in stand-ins' assembly, which registers its Java classes, before the first lookup.</summary>
		static AndroidJavaObject()
		{
			try { System.Runtime.CompilerServices.RuntimeHelpers.RunModuleConstructor(Assembly.Load("Plugins").ManifestModule.ModuleHandle); }
			catch (System.IO.FileNotFoundException) { }
		}

		readonly Type _class;
		readonly object _instance;

		public AndroidJavaObject(string className, params object[] args)
		{
			_class = Find(className);
			_instance = Activator.CreateInstance(_class, args ?? new object[0]);
		}

		internal AndroidJavaObject(string className) { _class = Find(className); }

		static Type Find(string className)
		{
			lock (Classes)
				if (className != null && Classes.TryGetValue(className, out Type type)) return type;
			throw new AndroidJavaException("java.lang.ClassNotFoundException: " + className);
		}

		object Run(object target, string methodName, object[] args)
		{
			args = args ?? new object[0];
			BindingFlags flags = BindingFlags.Public | (target == null ? BindingFlags.Static : BindingFlags.Instance);
			// A stand-in method answers to its own name, or to the name its [DisplayName] gives (for Java names C# can't spell).
			MethodInfo method = _class.GetMethods(flags).FirstOrDefault(m => (m.Name == methodName || m.GetCustomAttribute<System.ComponentModel.DisplayNameAttribute>()?.DisplayName == methodName) && m.GetParameters().Length == args.Length);
			if (method == null) throw new AndroidJavaException("java.lang.NoSuchMethodError: " + _class.Name + "." + methodName);
			return method.Invoke(target, args);
		}

		public void Call(string methodName, params object[] args) { Run(_instance, methodName, args); }
		public ReturnType Call<ReturnType>(string methodName, params object[] args) { return (ReturnType)Run(_instance, methodName, args); }
		public void CallStatic(string methodName, params object[] args) { Run(null, methodName, args); }
		public ReturnType CallStatic<ReturnType>(string methodName, params object[] args) { return (ReturnType)Run(null, methodName, args); }
		public void Dispose() { }
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className) { }
	}

	public sealed class AndroidJavaException : Exception
	{
		public AndroidJavaException(string message) : base(message) { }
	}
}
