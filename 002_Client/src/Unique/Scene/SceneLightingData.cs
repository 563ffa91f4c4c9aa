using System.Collections.Generic;
using UnityEngine;

namespace Unique.Scene
{
    /// <summary>
    /// A sub-scene's baked lighting, loaded as an asset: for each prefab placed in the scene, the
    /// lightmap index and scale-offset of each of its renderers.
    /// </summary>
    public class SceneLightingData : Object
    {
        public List<PrefabLightingData> prefab_lightmap_datas = new List<PrefabLightingData>();
    }

    /// <summary>
    /// The lighting of one placed prefab, found by name; a location keeps its lit renderers under
    /// "shade" and, when it has them, its static unbatched ones under "semiSTATIC".
    /// </summary>
    [System.Serializable]
    public class PrefabLightingData
    {
        public string prefab_name;
        public bool is_location;
        public bool has_static_no_batching;
        public List<NodeLightingData> lightmap_datas = new List<NodeLightingData>();
        public List<NodeLightingData> static_no_batching_lightmap_datas = new List<NodeLightingData>();
    }

    /// <summary>
    /// One renderer's lightmap: its index (below 0 for none) and scale-offset.
    /// </summary>
    [System.Serializable]
    public struct NodeLightingData
    {
        public int index;
        public Vector4 scale_offset;
    }
}
