using UnityEngine;

namespace Unique.UIEngine
{
    /// <summary>
    /// Component on a window prefab's root that carries the window's UIManifest.
    /// </summary>
    public class MBUIManifest : MonoBehaviour
    {
        public UIManifest manifest = new UIManifest();

        public T GetByResourceID<T>(string resourceID, bool deep) where T : Component
        {
            return manifest.GetByResourceID<T>(resourceID, deep);
        }
    }
}
