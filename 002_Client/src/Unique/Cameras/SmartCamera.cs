using UnityEngine;

namespace Unique.Cameras
{
    /// <summary>
    /// The game camera rig: a transform object that carries the Unity camera and is driven by a
    /// state machine (stay, follow, side scrolling, zoom, move), plus a damped shake.
    /// </summary>
    public partial class SmartCamera : TransformObject
    {
        private static SmartCamera _instance;

        public static SmartCamera Instance
        {
            get { return _instance ?? (_instance = new SmartCamera()); }
        }

        private readonly FSM _fsm;
        private Camera _camera;
        private TransformObject _followTarget;

        private bool _isRotating;
        private Quaternion _rotateFrom;
        private Quaternion _rotateTo;
        private float _rotateTime;
        private float _rotateElapsed;

        private bool _isTicking;
        private bool _isDamping;
        private float _dampingElapsed;

        public SmartCamera()
        {
            FollowRelativeRotation = Quaternion.identity;
            RelativeTargetRotation = Quaternion.identity;
            _fsm = new FSM(this);
            _fsm.Reset();
        }

        public Camera GetCamera()
        {
            return _camera;
        }

        /// <summary>
        /// Hangs the camera under the rig with no offset of its own, so the rig's pose is the view.
        /// </summary>
        public void SetCamera(Camera camera)
        {
            _camera = camera;
            if (camera != null)
            {
                AttachChild(camera.transform);
                camera.transform.localPosition = Vector3.zero;
                camera.transform.localRotation = Quaternion.identity;
            }
        }

        public bool Visible
        {
            get { return _camera != null && _camera.enabled; }
            set
            {
                if (_camera != null)
                    _camera.enabled = value;
            }
        }

        public float FOV
        {
            get { return _camera != null ? _camera.fieldOfView : 0f; }
            set
            {
                if (_camera != null)
                    _camera.fieldOfView = value;
            }
        }

        public float Near
        {
            get { return _camera != null ? _camera.nearClipPlane : 0f; }
            set
            {
                if (_camera != null)
                    _camera.nearClipPlane = value;
            }
        }

        public float Far
        {
            get { return _camera != null ? _camera.farClipPlane : 0f; }
            set
            {
                if (_camera != null)
                    _camera.farClipPlane = value;
            }
        }

        public Color BackgroundColor
        {
            get { return _camera != null ? _camera.backgroundColor : Color.black; }
            set
            {
                if (_camera != null)
                    _camera.backgroundColor = value;
            }
        }

        public Vector3 AudioListenerOffset { get; set; }

        public FSMStateType CameraStateType
        {
            get { return _fsm.CurrentStateType; }
        }

        /// <summary>
        /// The object the follow, side-scrolling and zoom states place the camera around. Giving a
        /// target to a camera that stays starts following it.
        /// </summary>
        public TransformObject FollowTarget
        {
            get { return _followTarget; }
            set
            {
                _followTarget = value;
                if (value != null && CameraStateType == FSMStateType.Stay)
                    _fsm.Input(new FollowEvent());
            }
        }

        public float FollowDistance { get; set; }

        public bool FollowRelativeTargetPosition { get; set; }

        public bool FollowRelativeTargetRotation { get; set; }

        public Vector3 FollowRelativePosition { get; set; }

        public Quaternion FollowRelativeRotation { get; set; }

        public Quaternion RelativeTargetRotation { get; set; }

        public float FollowSmoothTime { get; set; }

        /// <summary>
        /// The pose a zoom moves to (or, zooming From, comes from).
        /// </summary>
        public ZoomPose ZoomContent { get; set; }

        public float DampingFactor { get; set; }

        public float DampingAmplitude { get; set; }

        public float DampingFrequency { get; set; }

        public Vector3 DampingDirection { get; set; }

        public bool IsDamping
        {
            get { return _isDamping; }
        }

        public Vector3 GetRight()
        {
            return transform.right;
        }

        public bool Stay()
        {
            return _fsm.Input(new StayEvent());
        }

        public bool MoveTo(Vector3 focus, float time)
        {
            return _fsm.Input(new MoveEvent(focus, time));
        }

        public void SideScrolling(TransformObject follow)
        {
            if (follow != null)
                _followTarget = follow;
            _fsm.Input(new SideScrollingEvent());
        }

        public void Zoom(ZoomPose zoomContent, float duration)
        {
            ZoomContent = zoomContent;
            _fsm.Input(new ZoomEvent(duration));
        }

        /// <summary>
        /// Turns a running zoom around over time; slowly lets the zoom leave by itself at the end.
        /// </summary>
        public bool ChangeZoomDirection(ZoomTargetDirection targetDirection, float focus, bool slowly)
        {
            return _fsm.Input(new ZoomDirectionEvent(targetDirection, focus, slowly));
        }

        public void ZoomExit()
        {
            _fsm.Input(new ZoomExitEvent());
        }

        /// <summary>
        /// Turns from the current rotation to rotation over time seconds, driven by Tick.
        /// </summary>
        public void RotateTo(Quaternion rotation, float time)
        {
            _rotateFrom = GetRotation();
            _rotateTo = rotation;
            _rotateTime = time;
            _rotateElapsed = 0f;
            _isRotating = true;
            if (time <= 0f)
                _TickRotation(0f);
        }

        public void RotateTo(Vector3 forward, Vector3 up, float time)
        {
            RotateTo(Quaternion.LookRotation(forward, up), time);
        }

        /// <summary>
        /// Starts a shake with the last amplitude, frequency, factor and direction.
        /// </summary>
        public void Damping()
        {
            _isDamping = true;
            _dampingElapsed = 0f;
        }

        public void Damping(float amplitude, float frequency, float factor, Vector3 direction)
        {
            DampingAmplitude = amplitude;
            DampingFrequency = frequency;
            DampingFactor = factor;
            DampingDirection = direction;
            Damping();
        }

        /// <summary>
        /// Runs the state machine, then the moves and turns it asked for, then the shake. A move
        /// the states ask to finish at once ticks the base from inside, which only moves.
        /// </summary>
        public override void Tick(float deltaTime)
        {
            if (_isTicking)
            {
                base.Tick(deltaTime);
                return;
            }
            _isTicking = true;
            try
            {
                _fsm.Tick(deltaTime);
                base.Tick(deltaTime);
                _TickRotation(deltaTime);
                _TickDamping(deltaTime);
            }
            finally
            {
                _isTicking = false;
            }
        }

        /// <summary>
        /// Offsets the camera along DampingDirection by a sine of DampingFrequency whose amplitude
        /// decays as exp(-DampingFactor * t); the shake ends once it falls below a thousandth.
        /// </summary>
        public void _TickDamping(float deltaTime)
        {
            if (!_isDamping)
                return;
            _dampingElapsed += deltaTime;
            float amplitude = DampingAmplitude * Mathf.Exp(-DampingFactor * _dampingElapsed);
            Vector3 offset = Vector3.zero;
            if (Mathf.Abs(amplitude) < 0.001f)
                _isDamping = false;
            else
                offset = DampingDirection * (amplitude * Mathf.Sin(2f * Mathf.PI * DampingFrequency * _dampingElapsed));
            if (_camera != null)
                _camera.transform.localPosition = offset;
        }

        private void _TickRotation(float deltaTime)
        {
            if (!_isRotating || IsDestroyed)
                return;
            _rotateElapsed += deltaTime;
            float t = _rotateTime > 0f ? _rotateElapsed / _rotateTime : 1f;
            if (t >= 1f)
            {
                _isRotating = false;
                t = 1f;
            }
            SetRotation(Quaternion.Slerp(_rotateFrom, _rotateTo, t));
        }
    }
}
