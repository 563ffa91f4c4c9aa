/*
 * Sets and reads a UIToggle's value; a null toggle is ignored and reads as false.
 */
using Unique;
using Lua;
using LuaInterface;
using UnityEngine;

namespace Unique.UIEngine
{
	[Wrappable]
	public static class ExtendedUIToggle
	{
		public static void SetValueEx(this UIToggle toggle, bool val)
		{
			if (null != toggle)
			{
				toggle.value = val;
			}
		}

		public static bool GetValueEx(this UIToggle toggle)
		{
            if (null != toggle)
			{
				return toggle.value;
			}
			return false;
		}
	}
}
