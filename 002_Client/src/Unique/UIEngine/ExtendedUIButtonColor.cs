/*
 * Extensions on UIButtonColor for its enabled flag and state; a null control is ignored by the
 * setters and gives false or the State enum's default value from the getters.
 */
using Unique;
using Lua;
using LuaInterface;
using UnityEngine;

namespace Unique.UIEngine
{
	[Wrappable]
	public static class ExtendedUIButtonColor
	{
		public static void SetButtonEnabledEx(this UIButtonColor control, bool value)
		{
			if(null != control)
			{
				control.isEnabled = value;
			}
		}

		public static bool GetButtonEnabledEx(this UIButtonColor control)
		{
			if(null != control)
			{
				return control.isEnabled;
			}
			return false;
		}

		public static void SetStateEx(this UIButtonColor control, UIButtonColor.State state, bool immediate)
		{
			if (null != control)
			{
				// The immediate flag is passed through unchanged to SetState.
				control.SetState(state, immediate);
			}
		}

		public static UIButtonColor.State GetStateEx(this UIButtonColor control)
		{
			if(null != control)
			{
				return control.state;
			}
			return default(UIButtonColor.State);
		}
	}
}
