/*
 * Sets and reads the width and height of a UIWidget; each method ignores a null widget, and the
 * getters return 0 for one.
 */
using Unique;
using Lua;
using LuaInterface;
using UnityEngine;

namespace Unique.UIEngine
{
	[Wrappable]
	public static class ExtendedUIWidget
	{
		public static void SetWidthEx(this UIWidget control, int width)
		{
			if(null != control)
			{
			    control.width = width;
			}
		}

		public static int GetWidthEx(this UIWidget control)
		{
			if(null != control)
			{
				return control.width;
			}
			
			return 0;
		}
		
		public static void SetHeightEx(this UIWidget control, int height)
		{
			if(null != control)
			{
			    control.height = height;
			}
		}

		public static int GetHeightEx(this UIWidget control)
		{
			if(null != control)
			{
				return control.height;
			}
			
			return 0;
		}
		
		public static void SetDimensionsEx(this UIWidget control, float width, float height)
		{
			// The (int) casts truncate toward zero, so 10.9 becomes 10 and -2.5 becomes -2.
			SetDimensionsEx(control, (int)width, (int)height);
		}
		
		public static void SetDimensionsEx(this UIWidget control, int width, int height)
		{
			if(null != control)
			{
				// Width and height are set together in one SetDimensions call rather than one
				// after the other.
				control.SetDimensions(width,height);
			}
		}
	}
}
