/*
 * Forwards whole-number screen coordinates to the static UICamera raycast and fake-click methods,
 * which take them as a Vector3 with z of zero.
 */
using Unique;
using Lua;
using LuaInterface;
using UnityEngine;

namespace Unique.UIEngine
{
	/// <summary>
	/// arguments refined.
	/// </summary>
	[Wrappable]
	public static class ExtendedUICamera
	{
		public static void RayCast(this UICamera camera, int x, int y)
		{
			UICamera.Raycast(new Vector3(x, y));
		}

		public static void LuaInputFakeClick(this UICamera camera, int x, int y)
		{
			UICamera.InputFakeClick(new Vector3(x, y));
		}
	}
}
