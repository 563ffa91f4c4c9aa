using UnityEngine;

namespace Unique
{
	/// <summary>
	/// A Vector2 taken as a span from x to y, as the grids keep their visible and cell areas.
	/// </summary>
	public static class ExtendedVector2
	{
		/// <summary>True when the two spans share at least one point.</summary>
		public static bool IsIntersectEx(this Vector2 area, Vector2 other)
		{
			return area.x <= other.y && other.x <= area.y;
		}
	}
}
