/*
 * Gives a stage unit a place in the scene by forwarding every position, rotation, scale and child
 * call to one root transform object. On top of that it runs its own timed turns and scales.
 * RotateTo and ScaleTo record a start and a target, and each Tick advances the elapsed time and
 * writes the interpolated value through SetRotation or SetScale. TranslateTo is handed to the
 * root, which moves itself when ticked. Whether the unit made its root decides whether Tick ticks
 * it and Destroy destroys it, so _ChangeRoot clears that flag whenever a root comes from
 * elsewhere.
 */
using UnityEngine;

namespace Unique.StageUnits
{
    /// <summary>
    /// A stage unit placed in the scene: its position, rotation and scale are those of a root
    /// transform object, a plain one of its own until a subclass hands it another
    /// (`_ChangeRoot`, e.g. the character of a battle unit).
    /// </summary>
    public abstract class TransformableStageUnit : StageUnit, ITransformObject
    {
        private TransformObject _root;
        /// <summary>
        /// True only for the root made in the constructor; once _ChangeRoot has run it stays false,
        /// so a later change never destroys a root that came from elsewhere.
        /// </summary>
        private bool _ownsRoot;
        /// <summary>
        /// Tween state: the From values are read from the root when RotateTo or ScaleTo starts, and
        /// the Elapsed values grow by deltaTime in Tick until they reach the Time values.
        /// </summary>
        private Quaternion _rotateFrom, _rotateTo;
        private Vector3 _scaleFrom, _scaleTo;
        private float _rotateTime, _rotateElapsed, _scaleTime, _scaleElapsed;
        private bool _isRotating, _isScaling;

        protected TransformableStageUnit()
        {
            _root = new TransformObject();
            _ownsRoot = true;
        }

        protected TransformObject _Root { get { return _root; } }

        /// <summary>
        /// Puts root in place of the current root; a root the unit made itself is destroyed.
        /// </summary>
        protected void _ChangeRoot(TransformObject root)
        {
            // Passing null or the current root does nothing, so the unit is never left without a
            // root and never destroys the root it keeps.
            if (root == null || root == _root)
            {
                return;
            }
            if (_ownsRoot)
            {
                _root.Destroy();
            }
            _root = root;
            _ownsRoot = false;
        }

        public override void Destroy()
        {
            // The unit is destroyed before its own root; a root handed over stays alive for
            // whoever owns it.
            base.Destroy();
            if (_ownsRoot)
            {
                _root.Destroy();
            }
        }

        public override void Tick(float deltaTime)
        {
            base.Tick(deltaTime);
            // A root handed over (a battle unit's character) is ticked by its own manager.
            if (_ownsRoot)
            {
                _root.Tick(deltaTime);
            }
            if (_isRotating)
            {
                _rotateElapsed += deltaTime;
                // The flag is cleared on the tick that reaches the time, and that tick uses 1
                // instead of dividing, so the turn lands exactly on the target; a time of 0 or
                // less finishes on the next tick. Example: time 2 and deltaTime 0.5 give fractions
                // 0.25, 0.5, 0.75, then 1 at elapsed 2.
                _isRotating = _rotateElapsed < _rotateTime;
                SetRotation(Quaternion.Slerp(_rotateFrom, _rotateTo, _isRotating ? _rotateElapsed / _rotateTime : 1f));
            }
            if (_isScaling)
            {
                _scaleElapsed += deltaTime;
                _isScaling = _scaleElapsed < _scaleTime;
                // Same stepping as the rotation, ending exactly on _scaleTo.
                SetScale(Vector3.Lerp(_scaleFrom, _scaleTo, _isScaling ? _scaleElapsed / _scaleTime : 1f));
            }
        }

        public override ITransformObject GetTransformObject()
        {
            // The unit itself is its transform object, so finders reach these forwarding methods
            // and the tweens rather than the bare root.
            return this;
        }

        public GameObject GetRoot()
        {
            return _root.transform.gameObject;
        }

        public string Name
        {
            get { return GetRoot().name; }
            // Renames the root's game object, which after _ChangeRoot is the handed-over object.
            set { GetRoot().name = value; }
        }

        public int GetInstanceID() { return _root.GetInstanceID(); }
        public int GetChildCount() { return _root.transform.childCount; }

        public Vector3 GetPosition() { return _root.GetPosition(); }
        public Vector3 GetPosition(Space relativeTo) { return _root.GetPosition(relativeTo); }
        public void SetPosition(Vector3 position) { _root.SetPosition(position); }
        public void SetPosition(Vector3 position, Space relativeTo) { _root.SetPosition(position, relativeTo); }
        public Quaternion GetRotation() { return _root.GetRotation(); }
        public Quaternion GetRotation(Space relativeTo) { return _root.GetRotation(relativeTo); }
        public void SetRotation(Quaternion rotation) { _root.SetRotation(rotation); }
        public void SetRotation(Quaternion rotation, Space relativeTo) { _root.SetRotation(rotation, relativeTo); }
        public void SetRotation(Vector3 from, Vector3 to) { _root.SetRotation(from, to); }
        public Vector3 GetEulerAngles(Space relativeTo) { return _root.GetEulerAngles(relativeTo); }
        public void SetEulerAngles(Vector3 angles) { _root.SetEulerAngles(angles); }
        public void SetEulerAngles(Vector3 angles, Space relativeTo) { _root.SetEulerAngles(angles, relativeTo); }
        public Vector3 GetScale(Space relativeTo) { return _root.GetScale(relativeTo); }
        public void SetScale(Vector3 scale) { _root.SetScale(scale); }
        public void SetScale(Vector3 scale, Space relativeTo) { _root.SetScale(scale, relativeTo); }
        public void SetScale(float scale, Space relativeTo) { _root.SetScale(scale, relativeTo); }
        public Vector3 GetUp() { return _root.GetUp(); }
        public Vector3 GetForward() { return _root.GetForward(); }
        public Vector3 GetRight() { return _root.transform.right; }
        public Matrix4x4 GetLocalToWorldMatrix() { return _root.GetLocalToWorldMatrix(); }
        public Matrix4x4 GetWorldToLocalMatrix() { return _root.transform.worldToLocalMatrix; }

        public void AttachChild(TransformObject child) { _root.AttachChild(child); }
        public void AttachChild(Transform child) { _root.AttachChild(child); }
        public void DetachChild(TransformObject child) { _root.DetachChild(child); }
        public void DetachChild(Transform child) { _root.DetachChild(child); }

        public void AttachChild(TransformObject child, Vector3 localPosition) { _root.AttachChild(child, localPosition); }
        public void AttachChild(TransformObject child, Vector3 localPosition, Quaternion localRotation) { _root.AttachChild(child, localPosition, localRotation); }
        public void AttachChild(Transform child, Vector3 localPosition) { _root.AttachChild(child, localPosition); }
        public void AttachChild(Transform child, Vector3 localPosition, Quaternion localRotation) { _root.AttachChild(child, localPosition, localRotation); }

        /// <summary>
        /// Moves, turns or scales to the target over time seconds, advanced by Tick.
        /// </summary>
        public void TranslateTo(Vector3 position, float time) { _root.TranslateTo(position, time); }

        public void RotateTo(Quaternion rotation, float time)
        {
            // The start is the rotation at the moment of the call, so calling again mid-turn
            // restarts from the current pose with a fresh timer.
            _rotateFrom = GetRotation();
            _rotateTo = rotation;
            _rotateTime = time;
            _rotateElapsed = 0f;
            _isRotating = true;
        }

        public void RotateTo(Vector3 from, Vector3 to, float time)
        {
            // The rotation that turns from onto to becomes the absolute target; it is not added to
            // the current rotation.
            RotateTo(Quaternion.FromToRotation(from, to), time);
        }

        public void ScaleTo(Vector3 scale, float time)
        {
            // The start is the local scale.
            _scaleFrom = GetScale(Space.Self);
            _scaleTo = scale;
            _scaleTime = time;
            _scaleElapsed = 0f;
            _isScaling = true;
        }

        public void ScaleTo(float scale, float time)
        {
            ScaleTo(new Vector3(scale, scale, scale), time);
        }

        /// <summary>
        /// Stops a running TranslateTo, RotateTo or ScaleTo where it is.
        /// </summary>
        public void ResetTransformTimer()
        {
            // Rotation and scale stay where the last Tick left them; nothing is reverted.
            _root.ResetTranslateTimer();
            _isRotating = false;
            _isScaling = false;
        }
    }
}
