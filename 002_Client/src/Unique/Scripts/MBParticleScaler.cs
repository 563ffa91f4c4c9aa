using UnityEngine;

namespace Unique.Scripts
{
    /// <summary>
    /// Scales the particles under it with the object's world scale; Apply takes the scale anew
    /// (the stand-in's particles have no size, so the scale is only kept).
    /// </summary>
    public class MBParticleScaler : MonoBehaviour
    {
        private Vector3 _scale = Vector3.one;

        public void Apply()
        {
            _scale = transform.lossyScale;
        }
    }
}
