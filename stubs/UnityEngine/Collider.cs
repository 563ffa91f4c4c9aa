// Stand-in for Unity's engine: colliders (box, sphere, character capsule), layers, and the physics queries on them.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Collider : Component
	{
		public bool enabled { get; set; } = true;
		public bool isTrigger { get; set; }
		public float contactOffset { get; set; } = 0.01f;
		public PhysicMaterial material { get; set; }
		/// <summary>
		/// Both properties read and write the one material field, so a change made through material
		/// reaches every collider sharing it; in Unity, reading material first gives this collider
		/// its own copy.
		/// </summary>
		public PhysicMaterial sharedMaterial { get { return material; } set { material = value; } }
		public Rigidbody attachedRigidbody { get { return GetComponentInParent<Rigidbody>(); } }
		/// <summary>The world box around the collider.</summary>
		public virtual Bounds bounds { get { return new Bounds(transform.position, Vector3.zero); } }
		public Vector3 ClosestPointOnBounds(Vector3 position) { return bounds.ClosestPoint(position); }

		/// <summary>Casts the ray against this collider only.</summary>
		public bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit();
			Vector3 normal = Vector3.zero;
			float t = enabled ? Cast(ray, 0f, out normal) : -1f;
			if (t < 0f || t > maxDistance) return false;
			hitInfo = new RaycastHit { collider = this, distance = t, normal = normal, point = ray.GetPoint(t) };
			return true;
		}

		/// <summary>Distance along the ray (direction normalized) to this collider grown by inflate, or -1 when missed.</summary>
		internal virtual float Cast(Ray ray, float inflate, out Vector3 normal) { normal = Vector3.zero; return -1f; }
		/// <summary>True when the sphere touches this collider.</summary>
		internal virtual bool Touches(Vector3 center, float radius) { return false; }
	}

	public class BoxCollider : Collider
	{
		public Vector3 center { get; set; }
		public Vector3 size { get; set; } = Vector3.one;

		internal override float Cast(Ray ray, float inflate, out Vector3 normal)
		{
			normal = Vector3.zero;
			Transform t = transform;
			Vector3 o = t.InverseTransformPoint(ray.origin) - center, d = t.InverseTransformVector(ray.direction);
			Vector3 ls = t.lossyScale;
			Vector3 half = size * 0.5f + new Vector3(inflate / Mathf.Abs(ls.x), inflate / Mathf.Abs(ls.y), inflate / Mathf.Abs(ls.z));
			float tMin = float.NegativeInfinity, tMax = float.PositiveInfinity;
			int axis = -1;
			for (int i = 0; i < 3; i++)
			{
				if (Mathf.Abs(d[i]) < 1E-9f)
				{
					if (o[i] < -half[i] || o[i] > half[i]) return -1f;
					continue;
				}
				float t1 = (-half[i] - o[i]) / d[i], t2 = (half[i] - o[i]) / d[i];
				if (t1 > t2) { float s = t1; t1 = t2; t2 = s; }
				if (t1 > tMin) { tMin = t1; axis = i; }
				if (t2 < tMax) tMax = t2;
				if (tMin > tMax) return -1f;
			}
			// A ray that starts inside the box, grown by inflate, comes back as a hit at distance
			// 0 with a zero normal; Unity's raycasts and sphere casts skip colliders they start
			// inside.
			if (tMin < 0f || axis < 0) return tMin < 0f && tMax >= 0f ? 0f : -1f;
			Vector3 n = Vector3.zero;
			n[axis] = d[axis] > 0f ? -1f : 1f;
			normal = t.TransformDirection(n);
			return tMin;
		}

		public override Bounds bounds
		{
			get
			{
				Bounds b = new Bounds(transform.TransformPoint(center), Vector3.zero);
				for (int i = 0; i < 8; i++)
					b.Encapsulate(transform.TransformPoint(center + Vector3.Scale(size * 0.5f, new Vector3((i & 1) == 0 ? -1f : 1f, (i & 2) == 0 ? -1f : 1f, (i & 4) == 0 ? -1f : 1f))));
				return b;
			}
		}

		internal override bool Touches(Vector3 point, float radius)
		{
			Transform t = transform;
			Vector3 local = t.InverseTransformPoint(point) - center, half = size * 0.5f;
			Vector3 closest = Vector3.Max(-half, Vector3.Min(half, local));
			return (t.TransformPoint(closest + center) - point).sqrMagnitude <= radius * radius;
		}
	}

	public class SphereCollider : Collider
	{
		public Vector3 center { get; set; }
		public float radius { get; set; } = 0.5f;

		internal Vector3 WorldCenter { get { return transform.TransformPoint(center); } }
		internal float WorldRadius { get { Vector3 s = transform.lossyScale; return radius * Mathf.Max(Mathf.Abs(s.x), Mathf.Abs(s.y), Mathf.Abs(s.z)); } }

		internal override float Cast(Ray ray, float inflate, out Vector3 normal)
		{
			float t = Physics.RaySphere(ray, WorldCenter, WorldRadius + inflate);
			normal = t >= 0f ? (ray.GetPoint(t) - WorldCenter).normalized : Vector3.zero;
			return t;
		}

		internal override bool Touches(Vector3 point, float r) { return (point - WorldCenter).sqrMagnitude <= (r + WorldRadius) * (r + WorldRadius); }
		public override Bounds bounds { get { return new Bounds(WorldCenter, Vector3.one * (2f * WorldRadius)); } }
	}

	public class Rigidbody : Component
	{
	}

	public class PhysicMaterial : Object
	{
	}

	public struct RaycastHit
	{
		public Vector3 point { get; set; }
		public Vector3 normal { get; set; }
		public float distance { get; set; }
		public Collider collider { get; set; }
		public Transform transform { get { return collider != null ? collider.transform : null; } }
	}

	public static class Physics
	{
		public const int DefaultRaycastLayers = ~4;

		static IEnumerable<Collider> Colliders(int layerMask)
		{
			foreach (GameObject root in PlayerLoop.Roots.ToArray())
				foreach (Collider c in root.GetComponentsInChildren<Collider>())
					if (c.enabled && ((1 << c.gameObject.layer) & layerMask) != 0) yield return c;
		}

		/// <summary>The nearest collider the ray, thickened to radius, meets within maxDistance.</summary>
		static bool Cast(Ray ray, float radius, out RaycastHit hitInfo, float maxDistance, int layerMask, Collider ignore)
		{
			hitInfo = new RaycastHit();
			float best = float.PositiveInfinity;
			foreach (Collider c in Colliders(layerMask))
			{
				if (c == ignore) continue;
				float t = c.Cast(ray, radius, out Vector3 normal);
				if (t < 0f || t > maxDistance || t >= best) continue;
				best = t;
				hitInfo = new RaycastHit { collider = c, distance = t, normal = normal, point = ray.GetPoint(t) - normal * radius };
			}
			return hitInfo.collider != null;
		}

		internal static bool Cast(Ray ray, float radius, out RaycastHit hitInfo, float maxDistance, Collider ignore)
		{
			return Cast(ray, radius, out hitInfo, maxDistance, DefaultRaycastLayers, ignore);
		}

		public static bool Raycast(Ray ray, float maxDistance, int layerMask) { return Cast(ray, 0f, out RaycastHit hit, maxDistance, layerMask, null); }
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask) { return Cast(ray, 0f, out hitInfo, maxDistance, layerMask, null); }
		public static bool SphereCast(Vector3 origin, float radius, Vector3 direction, out RaycastHit hitInfo, float maxDistance, int layerMask)
		{
			return Cast(new Ray(origin, direction), radius, out hitInfo, maxDistance, layerMask, null);
		}

		public static Collider[] OverlapSphere(Vector3 position, float radius, int layerMask)
		{
			List<Collider> found = new List<Collider>();
			foreach (Collider c in Colliders(layerMask))
				if (c.Touches(position, radius)) found.Add(c);
			return found.ToArray();
		}
		public static Collider[] OverlapSphere(Vector3 position, float radius) { return OverlapSphere(position, radius, -1); }

		internal static float RaySphere(Ray ray, Vector3 center, float radius)
		{
			Vector3 oc = ray.origin - center;
			float b = Vector3.Dot(oc, ray.direction), c = oc.sqrMagnitude - radius * radius, h = b * b - c;
			if (h < 0f) return -1f;
			float t = -b - Mathf.Sqrt(h);
			if (t >= 0f) return t;
			// An origin inside the sphere gives a hit at distance 0 here, where Unity reports no
			// hit for that collider.
			return c <= 0f ? 0f : -1f;
		}
	}

	public struct LayerMask
	{
		int _mask;

		public int value { get { return _mask; } set { _mask = value; } }

		static readonly List<string> s_names = new List<string> { "Default", "TransparentFX", "Ignore Raycast", null, "Water", "UI", null, null };

		/// <summary>The layer of a name: Unity's built-in ones, others given the next free user layer (8..31) on first use, as the project's layer list would.</summary>
		public static int NameToLayer(string layerName)
		{
			lock (s_names)
			{
				int index = s_names.IndexOf(layerName);
				if (index >= 0) return index;
				// Unity answers -1 for any name missing from the project's layer list; here only
				// an empty name, or a table already at 32 entries, gives -1, and any other name
				// takes the next slot.
				if (string.IsNullOrEmpty(layerName) || s_names.Count >= 32) return -1;
				s_names.Add(layerName);
				return s_names.Count - 1;
			}
		}

		public static int GetMask(params string[] layerNames)
		{
			int mask = 0;
			foreach (string name in layerNames)
			{
				int layer = NameToLayer(name);
				if (layer >= 0) mask |= 1 << layer;
			}
			return mask;
		}

		public static implicit operator int(LayerMask mask) { return mask._mask; }
		public static implicit operator LayerMask(int intVal) { return new LayerMask { _mask = intVal }; }
	}
}
