// Stand-in for Unity's engine: AndroidJavaObject/AndroidJavaClass. This player runs no Java VM, so making one fails as Unity does off Android.
using System;

namespace UnityEngine
{
	public class AndroidJavaObject : IDisposable
	{
		public AndroidJavaObject(string className, params object[] args) { throw NoJava(className); }
		internal AndroidJavaObject() { }

		internal static Exception NoJava(string className)
		{
			return new UnityException("AndroidJavaObject is only supported on Android (no Java class " + className + " here).");
		}

		public void Call(string methodName, params object[] args) { throw NoJava(methodName); }
		public ReturnType Call<ReturnType>(string methodName, params object[] args) { throw NoJava(methodName); }
		public void CallStatic(string methodName, params object[] args) { throw NoJava(methodName); }
		public ReturnType CallStatic<ReturnType>(string methodName, params object[] args) { throw NoJava(methodName); }
		public void Dispose() { }
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) { throw NoJava(className); }
	}
}
