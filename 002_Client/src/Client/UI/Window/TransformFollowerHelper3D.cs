/*
 * Places a 3D UI transform at a world object's position plus an offset and copies the main
 * camera's rotation, so it faces the same way as the camera. It does this at Init and on each
 * LateTick. After Clear drops the references, LateTick does nothing.
 */
using UnityEngine;
namespace Client.UI.Window
{
    public class TransformFollowerHelper3D
    {
        // 被跟踪的object
        protected Unique.ITransformObject _transObj;

        // 偏移
        Vector3 _offset = Vector3.zero;

        // UI 3D component
        Transform _transform = null;

        Transform _mainCameraTrans = null;

        public void Init(Transform follower, Unique.ITransformObject subject, Vector3 offset)
        {
            _transform = follower;

            _transObj = subject;

            _offset = offset;

            // Init needs Camera.main to exist.
            _mainCameraTrans = Camera.main.transform;

            _ResetPosition();
        }

        public void LateTick()
        {
            _ResetPosition();
        }

        void _ResetPosition()
        {
            if (_transObj != null && null != _mainCameraTrans)
            {

                _transform.position = _transObj.GetPosition() + _offset;
                _transform.rotation = _mainCameraTrans.rotation;
            }
        }

        public void Clear()
        {
            _transform = null;

            _mainCameraTrans = null;

            _transObj = null;

            _offset = Vector3.zero;
        }
    }
}
