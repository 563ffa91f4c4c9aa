/*
 * Plays, reverses or resets a UITweener, and adds finish actions to it; each method does nothing
 * on a null tweener.
 */
using System;
using Unique;
using Lua;
using LuaInterface;
using UnityEngine;

namespace Unique.UIEngine
{
	[Wrappable]
	public static class ExtendedUITweener
	{
		public static void PlayForwardEx(this UITweener tweener)
		{
			if(null != tweener)
			{
                tweener.PlayForward();
			}
		}

		public static void PlayReverseEx(this UITweener tweener)
		{
			if(null != tweener)
			{
				tweener.PlayReverse();
			}
		}
		
		public static void ResetToBeginningEx(this UITweener tweener)
		{
			if(null != tweener)
			{
                tweener.ResetToBeginning();
			}
		}

		public static void AddOnFinishedEx(this UITweener tweener, Action action)
		{
			if(null != tweener && null != action)
			{
				// The action is wrapped in a new lambda, and a null action is ignored.
				tweener.AddOnFinished(() => 
        		{
            		action();
        		});
			}
		}
	}
}
