using System.Collections.Generic;
using UnityEngine;

namespace Unique
{
    /// <summary>
    /// Moves the materials of loaded effects into the transparent band, one queue per material in
    /// the order they are first met, so effects keep a fixed draw order among themselves.
    /// </summary>
    public static class ParticleRenderQueueRemapper
    {
        private const int TransparentQueue = 3000;
        private static readonly Dictionary<Material, int> _queues = new Dictionary<Material, int>();

        public static void Reset()
        {
            _queues.Clear();
        }

        public static void Remapping(GameObject go)
        {
            foreach (Renderer renderer in go.GetComponentsInChildren<Renderer>(true))
            {
                Material material = renderer.sharedMaterial;
                if (material == null)
                {
                    continue;
                }

                int queue;
                if (!_queues.TryGetValue(material, out queue))
                {
                    queue = TransparentQueue + _queues.Count;
                    _queues.Add(material, queue);
                }
                material.renderQueue = queue;
            }
        }
    }
}
