/*
 * Moves a UIRect by setting its transform's local position; a null control is ignored, and the
 * getter returns zero for one.
 */
using Unique;
using Lua;
using LuaInterface;
using UnityEngine;

namespace Unique.UIEngine
{
	[Wrappable]
	public static class ExtendedUIRect
	{
		public static void SetLocalPositionEx(this UIRect control, float x, float y)
		{
			// The two-float form places the rect at z 0 and goes through the Vector3 overload.
			SetLocalPositionEx(control, new Vector3(x, y, 0));
		}

		public static void SetLocalPositionEx(this UIRect control, Vector3 localPos)
		{
			if(null != control)
			{
			    control.transform.localPosition = localPos;
			}
		}
		
		public static Vector3 GetLocalPositionEx(this UIRect control)
		{
			if(null != control)
			{
				return control.transform.localPosition;
			}
			return Vector3.zero;
		}
	}
}
