namespace LuaInterface
{
	using System;

	/// <summary>
	/// Marks a method handed to native Lua as a callback of the given delegate type. Only
	/// ahead-of-time compilers read it; here it is a plain marker.
	/// </summary>
	[AttributeUsage(AttributeTargets.Method)]
	public sealed class MonoPInvokeCallbackAttribute : Attribute
	{
		public MonoPInvokeCallbackAttribute(Type type)
		{
		}
	}
}
