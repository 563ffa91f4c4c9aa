using UnityEngine;

namespace Unique.Scripts
{
    /// <summary>
    /// Makes its object follow a bone on the chosen axes of position and rotation, at once or
    /// closing a SmoothFactor share of the gap each frame.
    /// </summary>
    public class MBObjectLinker : MonoBehaviour
    {
        private XYZBool _position;
        private XYZBool _rotation;
        private Transform _bone;

        public bool Smooth { get; set; }
        public float SmoothFactor { get; set; }

        public void Init(XYZBool position, XYZBool rotation, Transform bone)
        {
            _position = position;
            _rotation = rotation;
            _bone = bone;
        }

        private void LateUpdate()
        {
            if (_bone == null)
            {
                return;
            }
            Vector3 p = transform.position, bp = _bone.position;
            Vector3 target = new Vector3(_position.x ? bp.x : p.x, _position.y ? bp.y : p.y, _position.z ? bp.z : p.z);
            Vector3 e = transform.eulerAngles, be = _bone.eulerAngles;
            Quaternion rotation = Quaternion.Euler(_rotation.x ? be.x : e.x, _rotation.y ? be.y : e.y, _rotation.z ? be.z : e.z);
            float t = Smooth ? Mathf.Clamp01(SmoothFactor) : 1f;
            transform.position = Vector3.Lerp(p, target, t);
            transform.rotation = Quaternion.Slerp(transform.rotation, rotation, t);
        }
    }
}
