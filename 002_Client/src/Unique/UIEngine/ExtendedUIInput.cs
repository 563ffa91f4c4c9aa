/*
 * Adds and clears change handlers on a UIInput.
 */
using Unique;
using Lua;
using LuaInterface;
using UnityEngine;

namespace Unique.UIEngine
{
	[Wrappable]
	public static class ExtendedUIInput
	{
		public static void SetOnChange(this UIInput input,UIEventListener.VoidDelegate handler)
		{
			if(null != input)
			{
				// The wrapper calls the handler with the input's own GameObject each time the
				// input changes.
				EventDelegate del = new EventDelegate(() =>
	            {
		            handler(input.gameObject);
	            });	// NOTE : a new object for each listener because of 'Remove' semantics.

				input.onChange.Add(del);
			}
		}
		
		public static void ClearOnChange(this UIInput input)
		{
			if(null != input)
			{
				// Removes every change delegate, including any not added through SetOnChange.
				input.onChange.Clear();
			}
		}
	}
}
