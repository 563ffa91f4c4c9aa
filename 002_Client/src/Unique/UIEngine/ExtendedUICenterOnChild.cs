/*
 * Sets and reads the center-on-child callback and the centered object.
 */
using Unique;
using Lua;
using LuaInterface;
using UnityEngine;

namespace Unique.UIEngine
{
	[Wrappable]
	public static class ExtendedUICenterOnChild
	{
		public static void SetCenterOnChildCallBack(this UICenterOnChild centerOnChild, UICenterOnChild.OnCenterCallback callback)
		{
			if(centerOnChild != null && callback != null)
			{
				// Replaces any earlier callback; a null callback leaves the current one in place.
				centerOnChild.onCenter = callback;
			}
		}

		public static GameObject GetCenterOnChildObj(this UICenterOnChild centerOnChild)
		{
			if(centerOnChild != null)
			{
				return centerOnChild.centeredObject;
			}
			return null;
		}
	}
}
