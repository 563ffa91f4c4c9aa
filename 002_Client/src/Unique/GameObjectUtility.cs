using UnityEngine;

namespace Unique
{
    /// <summary>
    /// GameObject helpers that leave a null object alone.
    /// </summary>
    public static class GameObjectUtility
    {
        /// <summary>
        /// Puts go on the layer, and its children with it when includeChildren is set.
        /// </summary>
        public static void SetLayerEx(GameObject go, int layer, bool includeChildren)
        {
            if (null == go)
            {
                return;
            }
            if (!includeChildren)
            {
                go.layer = layer;
                return;
            }
            foreach (Transform t in go.GetComponentsInChildren<Transform>(true))
            {
                t.gameObject.layer = layer;
            }
        }
    }
}
