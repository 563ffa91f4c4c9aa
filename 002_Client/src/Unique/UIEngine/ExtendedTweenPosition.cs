/*
 * Extensions on TweenPosition that do nothing when the tween is null.
 */
using System;
using Unique;
using Lua;
using LuaInterface;
using UnityEngine;

namespace Unique.UIEngine
{
	[Wrappable]
	public static class ExtendedTweenPosition
	{
		public static void SetTargetEx(this TweenPosition tweenPostion, Vector3 target)
		{
			if(null != tweenPostion)
			{
				// Setting the current value first and then copying it to the end point makes
				// target the tween's destination.
				tweenPostion.value = target;
				tweenPostion.SetEndToCurrentValue();
			}
		}

		public static void AddOnFinishedEx(this TweenPosition tweenPosition, Action action)
		{
			if(null != tweenPosition && null != action)
			{
				// The action is wrapped in a new lambda rather than passed on directly.
				tweenPosition.AddOnFinished(() => 
        		{
            		action();
        		});
			}
		}

		public static void PlayReverse(this TweenPosition tweenPosition)
		{
			if(null != tweenPosition)
			{
				tweenPosition.PlayReverse();
			}
		}
	}
}
