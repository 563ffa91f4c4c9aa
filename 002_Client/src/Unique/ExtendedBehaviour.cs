/*
 * Sets enabled on a Behaviour, skipping the call when the reference is null or destroyed.
 */
using UnityEngine;

namespace Unique
{
	/// <summary>
	/// Null-safe Behaviour helpers.
	/// </summary>
	public static class ExtendedBehaviour
	{
		public static void SetEnabledEx(this Behaviour behaviour, bool enabled)
		{
			if (null != behaviour)
			{
				behaviour.enabled = enabled;
			}
		}
	}
}
