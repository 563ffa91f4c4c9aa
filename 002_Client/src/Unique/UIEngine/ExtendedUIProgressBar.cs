/*
 * Extensions on UIProgressBar for its value and for adding or removing drag-finished callbacks
 * from Lua.
 */
using Unique;
using Lua;
using LuaInterface;
using UnityEngine;

namespace Unique.UIEngine
{
	[Wrappable]
	public static class ExtendedUIProgressBar
	{
		public static void SetValueEx(this UIProgressBar control, float value)
		{
			if(null != control)
			{
                control.value = value;
			}
		}

		public static float GetValueEx(this UIProgressBar control)
		{
			if(null != control)
			{
				return control.value;
			}
			
			// A null bar reports 0.
			return 0;
		}

		     public static object add_onDragFinished(this UIProgressBar control,LuaFunction fn)
		     {
		         if (null != control)
		         {
					 // Each call makes a new delegate around the Lua function. A null function
					 // gives a null callback, and adding null does nothing.
					 UIProgressBar.OnDragFinished callback = fn == null ? null : (UIProgressBar.OnDragFinished)(() =>fn.CallAction());

		             control.onDragFinished += callback;
		             // The delegate itself is returned because removal needs this exact instance,
		             // not the Lua function.
		             return callback;
		         }
		     
		         return null;
		     }
		     
		     
		     public static void remove_onDragFinished(this UIProgressBar control, object callback)
		     {
		         if (null != control)
		         {
		             // Any object that is not an OnDragFinished delegate is ignored.
		             if (callback != null && callback is UIProgressBar.OnDragFinished)
		             {
		                 control.onDragFinished -= (UIProgressBar.OnDragFinished)callback;
		             }
		         }
		     }
	}
}
