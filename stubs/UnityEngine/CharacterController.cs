// Stand-in for Unity's engine: CharacterController, a capsule moved by Move; it stops on colliders below and above it (no sliding along walls).
namespace UnityEngine
{
	public class CharacterController : Collider
	{
		public Vector3 center { get; set; }
		public float radius { get; set; } = 0.5f;
		public float height { get; set; } = 2f;
		/// <summary>
		/// slopeLimit, stepOffset and detectCollisions are only stored and Move never reads them;
		/// in Unity they govern how the controller climbs slopes and steps and whether it collides.
		/// </summary>
		public float slopeLimit { get; set; } = 45f;
		public float stepOffset { get; set; } = 0.3f;
		public bool detectCollisions { get; set; } = true;
		public bool isGrounded { get; private set; }
		public Vector3 velocity { get; private set; }
		public CollisionFlags collisionFlags { get; private set; }

		/// <summary>Moves by motion; a downward (upward) move ends where the capsule's bottom (top) meets a collider.</summary>
		public CollisionFlags Move(Vector3 motion)
		{
			Transform t = transform;
			Vector3 start = t.position;
			CollisionFlags flags = CollisionFlags.None;
			// Horizontal motion is applied without any collision test, so it passes through
			// colliders and Sides is never reported; Unity blocks it, slides it along the collider
			// and sets CollidedSides.
			Vector3 pos = start + new Vector3(motion.x, 0f, motion.z);
			float half = Mathf.Max(height * 0.5f - radius, 0f);
			if (motion.y != 0f)
			{
				bool down = motion.y < 0f;
				Vector3 sphere = pos + center + (down ? Vector3.down : Vector3.up) * half;
				if (Physics.Cast(new Ray(sphere, down ? Vector3.down : Vector3.up), radius, out RaycastHit hit, Mathf.Abs(motion.y), this) && !hit.collider.isTrigger)
				{
					pos.y += down ? -hit.distance : hit.distance;
					flags |= down ? CollisionFlags.CollidedBelow : CollisionFlags.CollidedAbove;
				}
				else
				{
					pos.y += motion.y;
				}
			}
			t.position = pos;
			isGrounded = (flags & CollisionFlags.CollidedBelow) != 0;
			velocity = Time.deltaTime > 0f ? (pos - start) / Time.deltaTime : Vector3.zero;
			collisionFlags = flags;
			return flags;
		}

		internal override float Cast(Ray ray, float inflate, out Vector3 normal)
		{
			// Ray against the capsule between the two sphere centres.
			Vector3 c = transform.TransformPoint(center);
			float half = Mathf.Max(height * 0.5f - radius, 0f), r = radius + inflate;
			Vector3 pa = c + Vector3.down * half, pb = c + Vector3.up * half;
			Vector3 ba = pb - pa, oa = ray.origin - pa, rd = ray.direction;
			float baba = Vector3.Dot(ba, ba), bard = Vector3.Dot(ba, rd), baoa = Vector3.Dot(ba, oa), rdoa = Vector3.Dot(rd, oa), oaoa = Vector3.Dot(oa, oa);
			float a = baba - bard * bard, b = baba * rdoa - baoa * bard, k = baba * oaoa - baoa * baoa - r * r * baba, h = b * b - a * k;
			float result = -1f;
			if (baba > 0f && a > 1E-9f && h >= 0f)
			{
				float t = (-b - Mathf.Sqrt(h)) / a, y = baoa + t * bard;
				if (y > 0f && y < baba && t >= 0f) result = t;
			}
			if (result < 0f)
			{
				float t1 = Physics.RaySphere(ray, pa, r), t2 = Physics.RaySphere(ray, pb, r);
				result = t1 < 0f ? t2 : (t2 < 0f ? t1 : Mathf.Min(t1, t2));
			}
			if (result < 0f) { normal = Vector3.zero; return -1f; }
			Vector3 p = ray.GetPoint(result);
			Vector3 axisPoint = pa + ba * Mathf.Clamp01(baba > 0f ? Vector3.Dot(p - pa, ba) / baba : 0f);
			normal = (p - axisPoint).normalized;
			return result;
		}

		internal override bool Touches(Vector3 point, float r)
		{
			Vector3 c = transform.TransformPoint(center);
			float half = Mathf.Max(height * 0.5f - radius, 0f);
			Vector3 closest = c + Vector3.up * Mathf.Clamp(point.y - c.y, -half, half);
			return (point - closest).sqrMagnitude <= (r + radius) * (r + radius);
		}
	}

	[System.Flags]
	public enum CollisionFlags
	{
		None = 0,
		Sides = 1,
		CollidedSides = 1,
		Above = 2,
		CollidedAbove = 2,
		Below = 4,
		CollidedBelow = 4
	}
}
