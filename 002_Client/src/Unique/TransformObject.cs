using UnityEngine;

namespace Unique
{
    /// <summary>
    /// Something placed in the scene through a transform.
    /// </summary>
    public interface ITransformObject
    {
        Vector3 GetPosition();
        Vector3 GetPosition(Space relativeTo);
        void SetPosition(Vector3 position);
        Quaternion GetRotation();
        Quaternion GetRotation(Space relativeTo);
        void SetRotation(Quaternion rotation);
        void SetEulerAngles(Vector3 angles);
        void SetScale(Vector3 scale);
        void SetScale(Vector3 scale, Space relativeTo);
        void AttachChild(TransformObject child);
    }

    /// <summary>
    /// 场景物体的基类：包装一个GameObject（不给则新建一个），提供位置、朝向、缩放、挂接，
    /// 以及在若干秒内平移、旋转、缩放到目标（每帧Tick推进）。
    /// </summary>
    public class TransformObject : ITransformObject
    {
        /// <summary>
        /// Wraps a new game object named after the class.
        /// </summary>
        public TransformObject() : this(null)
        {
        }

        public TransformObject(GameObject go)
        {
            _UnityGameObject = go ?? new GameObject(GetType().Name);
        }

        public Transform transform
        {
            get { return _UnityGameObject.transform; }
        }

        /// <summary>
        /// Whether the game object is active in itself.
        /// </summary>
        public bool Active
        {
            get { return _UnityGameObject.activeSelf; }
            set { _UnityGameObject.SetActive(value); }
        }

        /// <summary>
        /// True after Destroy, or once the game object is gone.
        /// </summary>
        public bool IsDestroyed
        {
            get { return _isDestroyed || _UnityGameObject == null; }
        }

        public int GetInstanceID()
        {
            return _UnityGameObject.GetInstanceID();
        }

        public virtual void Destroy()
        {
            if (_isDestroyed)
            {
                return;
            }

            _isDestroyed = true;
            _isTranslating = false;
            _isRotating = false;
            _isScaling = false;
            if (_UnityGameObject != null)
            {
                Object.Destroy(_UnityGameObject);
            }
        }

        /// <summary>
        /// Moves on a running RotateTo, ScaleTo and TranslateTo.
        /// </summary>
        public virtual void Tick(float deltaTime)
        {
            if (IsDestroyed)
            {
                return;
            }

            if (_isRotating)
            {
                SetRotation(Quaternion.Slerp(_rotateFrom, _rotateTo, _Advance(ref _isRotating, ref _rotateElapsed, _rotateTime, deltaTime)));
            }

            if (_isScaling)
            {
                SetScale(Vector3.Lerp(_scaleFrom, _scaleTo, _Advance(ref _isScaling, ref _scaleElapsed, _scaleTime, deltaTime)));
            }

            if (!_isTranslating)
            {
                return;
            }

            _translateElapsed += deltaTime;
            float t = _translateTime > 0f ? _translateElapsed / _translateTime : 1f;
            if (t >= 1f)
            {
                _isTranslating = false;
                t = 1f;
            }

            SetPosition(Vector3.Lerp(_translateFrom, _translateTo, t));
        }

        /// <summary>
        /// Moves in a straight line from here to position over time seconds, driven by Tick.
        /// </summary>
        public virtual void TranslateTo(Vector3 position, float time)
        {
            _translateFrom = GetPosition();
            _translateTo = position;
            _translateTime = time;
            _translateElapsed = 0f;
            _isTranslating = true;
            if (time <= 0f)
            {
                Tick(0f);
            }
        }

        /// <summary>
        /// Stops a running TranslateTo where it is.
        /// </summary>
        public void ResetTranslateTimer()
        {
            _isTranslating = false;
            _translateElapsed = 0f;
        }

        /// <summary>
        /// Turns from the current world rotation to rotation over time seconds, driven by Tick;
        /// a time of 0 turns at once.
        /// </summary>
        public void RotateTo(Quaternion rotation, float time)
        {
            _rotateFrom = GetRotation();
            _rotateTo = rotation;
            _rotateTime = time;
            _rotateElapsed = 0f;
            _isRotating = time > 0f;
            if (!_isRotating)
            {
                SetRotation(rotation);
            }
        }

        /// <summary>
        /// Turns over time to the rotation that carries direction from onto direction to.
        /// </summary>
        public void RotateTo(Vector3 from, Vector3 to, float time)
        {
            RotateTo(Quaternion.FromToRotation(from, to), time);
        }

        /// <summary>
        /// Turns over time to face direction on the horizontal plane; a vertical or zero
        /// direction is ignored.
        /// </summary>
        public void RotateToH(Vector3 direction, float time)
        {
            direction.y = 0f;
            if (direction.sqrMagnitude > 1e-8f)
            {
                RotateTo(Quaternion.LookRotation(direction), time);
            }
        }

        /// <summary>
        /// Scales from the current local scale to scale over time seconds, driven by Tick.
        /// </summary>
        public void ScaleTo(Vector3 scale, float time)
        {
            _scaleFrom = GetScale(Space.Self);
            _scaleTo = scale;
            _scaleTime = time;
            _scaleElapsed = 0f;
            _isScaling = time > 0f;
            if (!_isScaling)
            {
                SetScale(scale);
            }
        }

        public void ScaleTo(float scale, float time)
        {
            ScaleTo(new Vector3(scale, scale, scale), time);
        }

        /// <summary>
        /// Stops a running RotateTo where it is.
        /// </summary>
        public void ResetRotateTimer()
        {
            _isRotating = false;
            _rotateElapsed = 0f;
        }

        /// <summary>
        /// Stops a running ScaleTo where it is.
        /// </summary>
        public void ResetScaleTimer()
        {
            _isScaling = false;
            _scaleElapsed = 0f;
        }

        /// <summary>
        /// Stops a running TranslateTo, RotateTo and ScaleTo where they are.
        /// </summary>
        public void ResetTransformTimer()
        {
            ResetTranslateTimer();
            ResetRotateTimer();
            ResetScaleTimer();
        }

        /// <summary>
        /// Adds deltaTime to elapsed and returns the part of time done (1 at the end, which also
        /// clears running).
        /// </summary>
        private static float _Advance(ref bool running, ref float elapsed, float time, float deltaTime)
        {
            elapsed += deltaTime;
            float t = time > 0f ? elapsed / time : 1f;
            if (t >= 1f)
            {
                running = false;
                t = 1f;
            }

            return t;
        }

        public Vector3 GetPosition()
        {
            return GetPosition(Space.World);
        }

        public Vector3 GetPosition(Space relativeTo)
        {
            return relativeTo == Space.World ? transform.position : transform.localPosition;
        }

        public void SetPosition(Vector3 position)
        {
            SetPosition(position, Space.World);
        }

        public virtual void SetPosition(Vector3 position, Space relativeTo)
        {
            if (relativeTo == Space.World)
            {
                transform.position = position;
            }
            else
            {
                transform.localPosition = position;
            }
        }

        public Quaternion GetRotation()
        {
            return GetRotation(Space.World);
        }

        public Quaternion GetRotation(Space relativeTo)
        {
            return relativeTo == Space.World ? transform.rotation : transform.localRotation;
        }

        public void SetRotation(Quaternion rotation)
        {
            SetRotation(rotation, Space.World);
        }

        public void SetRotation(Quaternion rotation, Space relativeTo)
        {
            if (relativeTo == Space.World)
            {
                transform.rotation = rotation;
            }
            else
            {
                transform.localRotation = rotation;
            }
        }

        public Vector3 GetEulerAngles()
        {
            return GetEulerAngles(Space.World);
        }

        public Vector3 GetEulerAngles(Space relativeTo)
        {
            return relativeTo == Space.World ? transform.eulerAngles : transform.localEulerAngles;
        }

        /// <summary>
        /// Sets the world rotation that carries direction from onto direction to.
        /// </summary>
        public void SetRotation(Vector3 from, Vector3 to)
        {
            SetRotation(Quaternion.FromToRotation(from, to));
        }

        public void SetEulerAngles(Vector3 angles)
        {
            SetEulerAngles(angles, Space.World);
        }

        public void SetEulerAngles(Vector3 angles, Space relativeTo)
        {
            SetRotation(Quaternion.Euler(angles), relativeTo);
        }

        /// <summary>
        /// Turns to face direction on the horizontal plane; a vertical or zero direction is ignored.
        /// </summary>
        public void SetRotationH(Vector3 direction)
        {
            direction.y = 0f;
            if (direction.sqrMagnitude > 1e-8f)
            {
                SetRotation(Quaternion.LookRotation(direction));
            }
        }

        /// <summary>
        /// Self is the local scale; World is the scale seen in the world (lossy).
        /// </summary>
        public Vector3 GetScale(Space relativeTo)
        {
            return relativeTo == Space.Self ? transform.localScale : transform.lossyScale;
        }

        /// <summary>
        /// Self sets the local scale; World sets it so the world scale becomes scale.
        /// </summary>
        public void SetScale(Vector3 scale, Space relativeTo)
        {
            if (relativeTo == Space.Self || transform.parent == null)
            {
                transform.localScale = scale;
                return;
            }

            Vector3 parentScale = transform.parent.lossyScale;
            transform.localScale = new Vector3(
                parentScale.x != 0f ? scale.x / parentScale.x : 0f,
                parentScale.y != 0f ? scale.y / parentScale.y : 0f,
                parentScale.z != 0f ? scale.z / parentScale.z : 0f);
        }

        public void SetScale(float scale, Space relativeTo)
        {
            SetScale(new Vector3(scale, scale, scale), relativeTo);
        }

        /// <summary>
        /// Sets the local scale.
        /// </summary>
        public void SetScale(Vector3 scale)
        {
            SetScale(scale, Space.Self);
        }

        public void SetScale(float scale)
        {
            SetScale(scale, Space.Self);
        }

        public Vector3 GetUp()
        {
            return transform.up;
        }

        public Vector3 GetForward()
        {
            return transform.forward;
        }

        public Vector3 GetRight()
        {
            return transform.right;
        }

        public Matrix4x4 GetLocalToWorldMatrix()
        {
            return transform.localToWorldMatrix;
        }

        public Matrix4x4 GetWorldToLocalMatrix()
        {
            return transform.worldToLocalMatrix;
        }

        public Transform GetParent()
        {
            return transform.parent;
        }

        public int GetChildCount()
        {
            return transform.childCount;
        }

        public void SetParent(Transform parent)
        {
            transform.SetParent(parent, false);
        }

        /// <summary>
        /// Puts child under this object, keeping its local placement.
        /// </summary>
        public void AttachChild(TransformObject child)
        {
            if (child != null)
            {
                AttachChild(child.transform);
            }
        }

        public void AttachChild(Transform child)
        {
            if (child != null)
            {
                child.SetParent(transform, false);
            }
        }

        /// <summary>
        /// Puts child under this object at localPosition (and localRotation, else none).
        /// </summary>
        public void AttachChild(TransformObject child, Vector3 localPosition)
        {
            AttachChild(child, localPosition, Quaternion.identity);
        }

        public void AttachChild(TransformObject child, Vector3 localPosition, Quaternion localRotation)
        {
            if (child != null)
            {
                AttachChild(child.transform, localPosition, localRotation);
            }
        }

        public void AttachChild(Transform child, Vector3 localPosition)
        {
            AttachChild(child, localPosition, Quaternion.identity);
        }

        public void AttachChild(Transform child, Vector3 localPosition, Quaternion localRotation)
        {
            if (child != null)
            {
                AttachChild(child);
                child.localPosition = localPosition;
                child.localRotation = localRotation;
            }
        }

        /// <summary>
        /// Takes child out to the scene root, if it is under this object.
        /// </summary>
        public void DetachChild(TransformObject child)
        {
            if (child != null && !child.IsDestroyed)
            {
                DetachChild(child.transform);
            }
        }

        public void DetachChild(Transform child)
        {
            if (child != null && child.parent == transform)
            {
                child.SetParent(null, true);
            }
        }

        protected internal readonly GameObject _UnityGameObject;
        private bool _isDestroyed;
        private bool _isTranslating;
        private Vector3 _translateFrom;
        private Vector3 _translateTo;
        private float _translateTime;
        private float _translateElapsed;
        private bool _isRotating;
        private Quaternion _rotateFrom;
        private Quaternion _rotateTo;
        private float _rotateTime;
        private float _rotateElapsed;
        private bool _isScaling;
        private Vector3 _scaleFrom;
        private Vector3 _scaleTo;
        private float _scaleTime;
        private float _scaleElapsed;
    }
}
