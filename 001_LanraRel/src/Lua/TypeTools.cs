using System;
using System.Reflection;

namespace Lua
{
	/// <summary>
	/// Finds types by name among the loaded assemblies.
	/// </summary>
	public static class TypeTools
	{
		/// <summary>
		/// The type with this full name in any loaded assembly; null if there is none.
		/// </summary>
		public static Type SearchType(string fullName)
		{
			foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
			{
				Type type = assembly.GetType(fullName);
				if (type != null)
				{
					return type;
				}
			}
			return null;
		}
	}
}
