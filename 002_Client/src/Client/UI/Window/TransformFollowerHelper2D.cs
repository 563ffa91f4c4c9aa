/*
 * Keeps a 2D UI transform over a world object by projecting the object's position plus an offset
 * to the screen with the main camera, then back through the UI camera for the follower's layer.
 * Init stores the follower, the target and both cameras. StartLateTick runs a coroutine that calls
 * LateTick once per frame while _isTicking holds. StopLateTick or Clear ends that loop the next
 * time the coroutine resumes.
 */
using UnityEngine;
using Unique.UIEngine;
using Unique;
using Lua;

namespace Client.UI.Window
{
    [Wrappable]
    public class TransformFollowerHelper2D : System.IDisposable
    {
        protected Unique.ITransformObject _transObj;
        private Vector3 _offset = Vector3.zero;

        // UI 2D component
        private Transform _transform = null;   

        private Camera _mainCamera = null;
        private Camera _uiCamera = null;

        private bool _isTicking = false;
        public void Init(Transform follower, Unique.ITransformObject subject, Vector3 offset)
        {
            _transform = follower;

            _transObj = subject;

            _offset = offset;

            _mainCamera = Camera.main;
            _uiCamera = UICameraManager.Instance.GetUICamera((UILayer)follower.gameObject.layer);
        }

        public void Dispose()
        {
            Clear();
        }

        public void LateTick()
        {
            // The main camera is fetched again while it is missing, since Camera.main is null
            // until a tagged main camera exists.
            if (_mainCamera == null)
            {
                _mainCamera = Camera.main;
            }

            if (_transObj == null || _mainCamera == null || _uiCamera == null)
                return;

            Vector3 screenPos = _mainCamera.WorldToScreenPoint(_transObj.GetPosition() + _offset);
            // Depth is set to 0, so only the screen x and y carry over to the UI camera.
            _transform.position = _uiCamera.ScreenToWorldPoint(new Vector3(screenPos.x, screenPos.y, 0));
        }

        public void Clear()
        {
            StopLateTick();

            _transform = null;

            _transObj = null;

            _offset = Vector3.zero;

            _mainCamera = null;
            _uiCamera = null;
        }

        /// <summary>
        /// 安全启动
        /// </summary>
        public void StartLateTickSafe()
        {
            // A coroutine starts here only when none is flagged as running. StartLateTick always
            // starts one, so calling it twice runs LateTick twice per frame.
            if(!_isTicking)
            {
                _isTicking = true;
                CoroutineManager.StartCoroutine(_CoLateTick());
            }
        }

        public void StartLateTick()
        {
            _isTicking = true;
            CoroutineManager.StartCoroutine(_CoLateTick());
        }

        public void StopLateTick()
        {
            _isTicking = false;
        }

        private System.Collections.IEnumerator _CoLateTick()
        {
            while(_isTicking)
            {
                LateTick();
                yield return null;
            }
        }
    }
}
