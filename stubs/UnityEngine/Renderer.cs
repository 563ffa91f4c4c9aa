// Stand-in for Unity's engine: renderers; they hold materials and visibility, nothing is drawn.
namespace UnityEngine
{
	public class Renderer : Component
	{
		Material _shared;
		bool _instanced;

		public bool enabled { get; set; } = true;
		public int lightmapIndex { get; set; } = -1;
		public Vector4 lightmapScaleOffset { get; set; } = new Vector4(1f, 1f, 0f, 0f);
		/// <summary>World bounds of what it draws: with no mesh, an empty box at its position.</summary>
		public Bounds bounds { get { return new Bounds(transform.position, Vector3.zero); } }

		public Material sharedMaterial { get { return _shared; } set { _shared = value; _instanced = false; } }

		/// <summary>This renderer's own copy of its material, made on first use, as Unity does.</summary>
		public Material material
		{
			get
			{
				if (!_instanced && _shared != null)
				{
					_shared = new Material(_shared) { name = _shared.name + " (Instance)" };
					_instanced = true;
				}
				return _shared;
			}
			set { _shared = value; _instanced = true; }
		}
	}

	public class MeshRenderer : Renderer
	{
	}
}
