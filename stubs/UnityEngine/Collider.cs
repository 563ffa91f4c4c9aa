// Stand-in for Unity's engine: colliders and the physics queries on them.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Collider : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class BoxCollider : Collider
	{
		public Vector3 center { get; set; }
		public Vector3 size { get; set; } = Vector3.one;
	}

	public class SphereCollider : Collider
	{
		public Vector3 center { get; set; }
		public float radius { get; set; } = 0.5f;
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
				if (string.IsNullOrEmpty(layerName) || s_names.Count >= 32) return -1;
				s_names.Add(layerName);
				return s_names.Count - 1;
			}
		}

		public static string LayerToName(int layer)
		{
			lock (s_names) return layer >= 0 && layer < s_names.Count ? s_names[layer] ?? string.Empty : string.Empty;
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
