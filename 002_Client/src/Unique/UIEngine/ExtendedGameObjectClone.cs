using UnityEngine;

namespace Unique.UIEngine
{
    /// <summary>
    /// Clones an object through GameObjectCreator; label names what the clone is for.
    /// </summary>
    public static class ExtendedGameObjectClone
    {
        public static GameObject Instantiate(this GameObject original, string label)
        {
            return GameObjectCreator.Instantiate(original, label);
        }
    }
}
