/*
 * Sets the stopped-moving and drag-started callbacks of a UIScrollView.
 */
using Unique;
using Lua;
using LuaInterface;
using UnityEngine;

namespace Unique.UIEngine
{
	[Wrappable]
	public static class ExtendedUIScrollView
	{
		public static void SetOnStopMovingEx(this UIScrollView control, UIScrollView.OnDragNotification callBack)
		{
			if (control!=null&&callBack!=null)
			{
				// Replaces any earlier handler; a null control or null callback leaves things
				// unchanged.
				control.onStoppedMoving = callBack;
			}
		}

		public static void SetOnDragStartedEx(this UIScrollView control, UIScrollView.OnDragNotification callBack)
		{
			if (control!=null&&callBack!=null)
			{
				control.onDragStarted = callBack;
			}
		}
	}
}
