/*
 * Reads and writes the local position, rotation and scale of a UIWidgetContainer's transform. Each
 * setter ignores a null control.
 */
using Unique;
using Lua;
using LuaInterface;
using UnityEngine;

namespace Unique.UIEngine
{
	[Wrappable]
	public static class ExtendedUIWidgetContainer
	{
		public static void SetLocalPositionEx(this UIWidgetContainer control, float x, float y)
		{
			// The two-float form places the container at z 0 and goes through the Vector3
			// overload.
			SetLocalPositionEx(control, new Vector3(x, y, 0));
		}

		public static void SetLocalPositionEx(this UIWidgetContainer control, Vector3 localPos)
		{
			if(null != control)
			{
			    control.transform.localPosition = localPos;
			}
		}
		
		public static Vector3 GetLocalPositionEx(this UIWidgetContainer control)
		{
			if(null != control)
			{
				return control.transform.localPosition;
			}
			// The null case returns a neutral value for each getter: zero for position here,
			// identity for rotation and one for scale.
			return Vector3.zero;
		}

		public static void SetLocalRotationEx(this UIWidgetContainer control, Quaternion localRotation)
		{
			if(null != control)
			{
				control.transform.localRotation = localRotation;
			}
		}

		public static Quaternion GetLocalRotationEx(this UIWidgetContainer control)
		{
			if(null != control)
			{
				return control.transform.localRotation;
			}
			return Quaternion.identity;
		}

		public static void SetLocalScaleEx(this UIWidgetContainer control, Vector3 localScale)
		{
			if(null != control)
			{
				control.transform.localScale = localScale;
			}
		}

		public static Vector3 GetLocalScaleEx(this UIWidgetContainer control)
		{
			if(null != control)
			{
				return control.transform.localScale;
			}
			return Vector3.one;
		}
	}
}
