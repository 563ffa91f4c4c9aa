using System;
using System.Collections.Generic;
using UnityEngine;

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

		/// <summary>
		/// A region points can be tested against. 2D shapes lie in the XZ plane when tested with a
		/// 3D point (x, z); 3D shapes test a 2D point as (x, 0, y).
		/// </summary>
		public interface IShape
		{
			bool Contains(Vector3 point);
		}

		/// <summary>
		/// True when point is inside shape; a null shape contains nothing.
		/// </summary>
		public static bool PointInRegion(ref Vector3 point, IShape shape)
		{
			return null != shape && shape.Contains( point );
		}

		public static bool PointInRegion(ref Vector2 point, IShape shape)
		{
			if( null == shape )
			{
				return false;
			}

			var shape2D = shape as Shape2D;
			return null != shape2D ? shape2D.Contains( point ) : shape.Contains( new Vector3( point.x, 0f, point.y ) );
		}

		internal static Vector3 _ToLocal(Vector3 offset, Vector3 forward)
		{
			if( forward.sqrMagnitude <= 0f )
			{
				return offset;
			}

			return Quaternion.Inverse( Quaternion.LookRotation( forward ) ) * offset;
		}

		internal static bool _InSector(Vector2 offset, Vector2 dir, float radius, float angle_0_1)
		{
			if( offset.sqrMagnitude > radius * radius )
			{
				return false;
			}

			if( angle_0_1 >= 1f || offset.sqrMagnitude <= 0f )
			{
				return true;
			}

			var forward = dir.sqrMagnitude > 0f ? dir.normalized : Vector2.up;
			var cos = Vector2.Dot( offset.normalized, forward );
			return cos >= Math.Cos( angle_0_1 * Math.PI );
		}

		private static void _Swap(int[] items, int a, int b)
		{
			var t = items[a];
			items[a] = items[b];
			items[b] = t;
		}
	}

	public abstract class Shape2D : MathUtility.IShape
	{
		public bool Contains(Vector3 point)
		{
			return Contains( new Vector2( point.x, point.z ) );
		}

		public abstract bool Contains(Vector2 point);
	}

	public abstract class Shape3D : MathUtility.IShape
	{
		public abstract bool Contains(Vector3 point);
	}

	/// <summary>
	/// A box: center, half extents along its own axes, dir its forward (local z) axis.
	/// </summary>
	public class Cube : Shape3D
	{
		public Vector3 center;
		public Vector3 halfSize;
		public Vector3 dir = Vector3.forward;

		public override bool Contains(Vector3 point)
		{
			var local = MathUtility._ToLocal( point - center, dir );
			return Math.Abs( local.x ) <= halfSize.x && Math.Abs( local.y ) <= halfSize.y && Math.Abs( local.z ) <= halfSize.z;
		}
	}

	/// <summary>
	/// An upright cylinder: center in its middle, height from bottom to top, radius; dir is
	/// the way it faces.
	/// </summary>
	public class Cylinder : Shape3D
	{
		public Vector3 center;
		public float height;
		public float radius;
		public Vector3 dir = Vector3.forward;

		public override bool Contains(Vector3 point)
		{
			if( Math.Abs( point.y - center.y ) > height * 0.5f )
			{
				return false;
			}

			var dx = point.x - center.x;
			var dz = point.z - center.z;
			return dx * dx + dz * dz <= radius * radius;
		}
	}

	/// <summary>
	/// The part of an upright cylinder within angle_0_1 of a full turn around dir.
	/// </summary>
	public class SectorCylinder : Shape3D
	{
		public Vector3 center;
		public float height;
		public float radius;
		public Vector3 dir = Vector3.forward;
		public float angle_0_1;

		public override bool Contains(Vector3 point)
		{
			if( Math.Abs( point.y - center.y ) > height * 0.5f )
			{
				return false;
			}

			return MathUtility._InSector( new Vector2( point.x - center.x, point.z - center.z ), new Vector2( dir.x, dir.z ), radius, angle_0_1 );
		}
	}

	/// <summary>
	/// A box along the world axes.
	/// </summary>
	public class AxisAlignCube : Shape3D
	{
		public Vector3 center;
		public Vector3 halfSize;

		public override bool Contains(Vector3 point)
		{
			return Math.Abs( point.x - center.x ) <= halfSize.x && Math.Abs( point.y - center.y ) <= halfSize.y && Math.Abs( point.z - center.z ) <= halfSize.z;
		}
	}

	public class Sphere : Shape3D
	{
		public Vector3 center;
		public float radius;

		public override bool Contains(Vector3 point)
		{
			return (point - center).sqrMagnitude <= radius * radius;
		}
	}

	public class Circle2D : Shape2D
	{
		public Vector2 center;
		public float radius;
		public Vector2 dir = Vector2.up;

		public override bool Contains(Vector2 point)
		{
			return (point - center).sqrMagnitude <= radius * radius;
		}
	}

	/// <summary>
	/// The part of a circle within angle_0_1 of a full turn around dir.
	/// </summary>
	public class Sector2D : Shape2D
	{
		public Vector2 center;
		public float radius;
		public Vector2 dir = Vector2.up;
		public float angle_0_1;

		public override bool Contains(Vector2 point)
		{
			return MathUtility._InSector( point - center, dir, radius, angle_0_1 );
		}
	}

	/// <summary>
	/// A rectangle turned so that dir is its local y axis; halfSize is (across, along).
	/// </summary>
	public class Rectangle2D : Shape2D
	{
		public Vector2 center;
		public Vector2 halfSize;
		public Vector2 dir = Vector2.up;

		public override bool Contains(Vector2 point)
		{
			var forward = dir.sqrMagnitude > 0f ? dir.normalized : Vector2.up;
			var right = new Vector2( forward.y, -forward.x );
			var d = point - center;
			return Math.Abs( Vector2.Dot( d, right ) ) <= halfSize.x && Math.Abs( Vector2.Dot( d, forward ) ) <= halfSize.y;
		}
	}

	public class AxisAlignRectangle2D : Shape2D
	{
		public Vector2 center;
		public Vector2 halfSize;

		public override bool Contains(Vector2 point)
		{
			return Math.Abs( point.x - center.x ) <= halfSize.x && Math.Abs( point.y - center.y ) <= halfSize.y;
		}
	}

	/// <summary>
	/// A polygon given by its vertices in order (even-odd rule).
	/// </summary>
	public class Polygen2D : Shape2D
	{
		public readonly List<Vector2> vertex = new List<Vector2>();

		public override bool Contains(Vector2 point)
		{
			var inside = false;
			for( int i = 0, j = vertex.Count - 1; i < vertex.Count; j = i++ )
			{
				var a = vertex[i];
				var b = vertex[j];
				if( (a.y > point.y) != (b.y > point.y) && point.x < (b.x - a.x) * (point.y - a.y) / (b.y - a.y) + a.x )
				{
					inside = !inside;
				}
			}

			return inside;
		}
	}
}
