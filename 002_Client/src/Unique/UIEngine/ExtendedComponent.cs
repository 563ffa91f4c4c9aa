/*
 * Reports whether a component reference is non-null under Unity's comparison, so a destroyed
 * component also counts as null.
 */
using UnityEngine;

namespace Unique.UIEngine
{
	[Lua.Wrappable]
	public static class ExtendedComponent
	{
		public static bool HasValue(this Component com)
		{
			return com != null;
		}
	}
}
