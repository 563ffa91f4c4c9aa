using System;

namespace Unique
{
	/// <summary>
	/// 随机数等数学工具（随机源为UnityEngine.Random）。
	/// </summary>
	public static class MathUtility
	{
		/// <summary>
		/// A number in [0, 1].
		/// </summary>
		public static float RandomSingle()
		{
			return UnityEngine.Random.value;
		}

		/// <summary>
		/// An integer in [0, max); 0 when max is 0 or less.
		/// </summary>
		public static int RandomInt(int max)
		{
			return max > 0 ? UnityEngine.Random.Range( 0, max ) : 0;
		}

		/// <summary>
		/// An integer in [min, max); min when the range is empty.
		/// </summary>
		public static int RandomInt(int min, int max)
		{
			return max > min ? UnityEngine.Random.Range( min, max ) : min;
		}

		/// <summary>
		/// True with probability chance (0 never, 1 or more always).
		/// </summary>
		public static bool RandomChance(double chance)
		{
			if( chance <= 0 )
			{
				return false;
			}

			return chance >= 1 || RandomSingle() < chance;
		}

		/// <summary>
		/// Moves up to count randomly chosen values of items, skipping those in excluded, to the
		/// front of items; returns how many were chosen.
		/// </summary>
		public static int RandomSubset(int[] items, int count, int[] excluded)
		{
			if( null == items || count <= 0 )
			{
				return 0;
			}

			var eligible = 0;
			for( var i = 0; i < items.Length; ++i )
			{
				if( null == excluded || Array.IndexOf( excluded, items[i] ) < 0 )
				{
					_Swap( items, i, eligible++ );
				}
			}

			var chosen = Math.Min( count, eligible );
			for( var i = 0; i < chosen; ++i )
			{
				_Swap( items, i, RandomInt( i, eligible ) );
			}

			return chosen;
		}

		private static void _Swap(int[] items, int a, int b)
		{
			var t = items[a];
			items[a] = items[b];
			items[b] = t;
		}
	}
}
