/*
 * Wraps a CharacterController added to the object's Unity GameObject and moves it with collision,
 * an optional timed constant velocity and a simple gravity step. Callers move it through
 * PhysicsMove or PhysicsAutoMove. Each Tick first applies any pending auto-move step. Then, while
 * the last move reported no contact below, it accelerates PhysicsVerticalSpeed by PhysicsGravity
 * and moves by it until the controller is grounded. The last grounded position is remembered so
 * that a fall lasting past a timeout snaps the object back there, and SetPosition and TranslateTo
 * reset this state.
 */
using System;
using UnityEngine;

namespace Unique.Physics
{
    [Lua.Wrappable]
    public class PhysicsObject : TransformObject
    {
        /// <summary>
        /// Builds the controller with radius 0.5, height 0, slope limit 45 and step offset 0.5, and
        /// starts with gravity on, the auto-move timer exceeded and no gravity calculation pending.
        /// </summary>
        public PhysicsObject()
            : base(null)
        {
            // All flags are set, so LastCollisionFlags reads as collided on every side until the
            // first real move.
            _lastCollisionFlags = ~CollisionFlags.None;
            _calculateGravityTimeout = 2.0f;

            _controller = _UnityGameObject.AddComponent<CharacterController>();
            PhysicsCenter = Vector3.zero;
            PhysicsHeight = 0.0f;
            // Writes the controller height directly as well, since the PhysicsHeight setter above
            // can return at its early check, against the stored 0, without reaching the
            // controller.
            _controller.height = 0.0f;
            PhysicsRadius = 0.5f;
            PhysicsSlopeLimit = 45.0f;
            PhysicsStepOffset = 0.5f;

            PhysicsHasGravity = true;
            PhysicsGravity = -9.81f;
            PhysicsVerticalSpeed = 0.0f;
            _autoMoveVelocity = Vector3.zero;
            _autoMoveTimer = new Counter(1.0f);

            ResetAutoMoveTimer();

            // With the defaults this is 2.0 × (−9.81 + 1.0) = −17.62; Tick compares the absolute
            // vertical speed against it before snapping back.
            _gravityVerticalLimit = _calculateGravityTimeout * (PhysicsGravity + 1.0f);
        }

        #region implementation of IGameObject

        /// <summary>
        /// Teleporting cancels any auto-move and vertical speed, makes the new position the
        /// fallback for the long-fall check, and clears the fall start time so that Tick restarts
        /// timing.
        /// </summary>
        public override void SetPosition(Vector3 position, Space relativeTo)
        {
            base.SetPosition(position, relativeTo);
            
            ResetAutoMoveTimer();

            _lastInGroundPosition = position;
            _startCalculateGravityTime = 0.0f;
        }

        #endregion

        /// <summary>
        /// Applies the same reset as SetPosition, with the translation target as the new fallback
        /// position.
        /// </summary>
        public override void TranslateTo(UnityEngine.Vector3 position, float time)
        {
            base.TranslateTo(position, time);

            ResetAutoMoveTimer();

            _lastInGroundPosition = position;
            _startCalculateGravityTime = 0.0f;
        }

        /// <summary>
        /// Stops both timed auto-move and any pending fall; Tick resumes gravity only after a later
        /// PhysicsMove finds no ground below.
        /// </summary>
        public void ResetAutoMoveTimer()
        {
            PhysicsVerticalSpeed = 0.0f;
            _needCalculateGravity = false;

            _autoMoveTimer.Exceed();
        }

        /// <summary>
        /// A positive time stores the velocity for Tick to apply as velocity × deltaTime until the
        /// timer runs out; otherwise the velocity is used once, immediately, as a displacement. For
        /// example, (0, 0, 3) with time 0.5 travels about 1.5 units over the following ticks.
        /// </summary>
        public void PhysicsAutoMove(Vector3 velocity, float time)
        {
            if (time > 0.0f)
            {
                _autoMoveVelocity = velocity;
                _autoMoveTimer.Redefine(time);
            }
            else
            {
                PhysicsMove(velocity);
            }

            ResetTranslateTimer();
        }

        /// <summary>
        /// Moves through CharacterController.Move and records the resulting flags. Zero motion and
        /// destroyed objects return without touching the flags or the gravity state.
        /// </summary>
        public void PhysicsMove(Vector3 motion)
        {
            if (IsDestroyed)
                return;

            if (motion.sqrMagnitude <= 0.0f)
                return;

            _lastCollisionFlags = _controller.Move(motion);

            // Any move without contact below, including a purely horizontal one, turns gravity on
            // for the next Tick.
            _needCalculateGravity = ((_lastCollisionFlags & CollisionFlags.CollidedBelow) == 0);
            if (!_needCalculateGravity && _controller.isGrounded)
            {
                // Records the grounded spot 0.1 above the controller position; a fall that lasts
                // too long is reset to this spot.
                _lastInGroundPosition = _controller.transform.position;
                _lastInGroundPosition.y += 0.1f;
                _startCalculateGravityTime = 0.0f;
            }
        }

        #region properties of character controller

        public CharacterController Controller { get { return _controller; } }

        public int           PhysicsLayer
        {
            get { return IsDestroyed ? 0 : _UnityGameObject.layer; }
            set { if (!IsDestroyed) _UnityGameObject.layer = value; }
        }

        public bool PhysicsDetectCollisions
        {
            get{ return IsDestroyed ? false : _controller.detectCollisions; }
            set{ if (!IsDestroyed) _controller.detectCollisions = value; }
        }

        /// <summary>
        /// The value is cached in _physicsRadius and read from there. The cache is updated even
        /// while destroyed, when the controller is left alone.
        /// </summary>
        public float PhysicsRadius
        {
            get
            {
                return IsDestroyed ? 0.0f : _physicsRadius;
            }

            set
            {
                if (os.isEqual(_physicsRadius, value))
                    return;

                _physicsRadius = value;

                if (!IsDestroyed)
                    _controller.radius = value;
            }
        }

        public Vector3 PhysicsCenter
        {
            get { return IsDestroyed ? Vector3.zero : _controller.center; }
            set { if (!IsDestroyed) _controller.center = value; }
        }

        /// <summary>
        /// Cached and guarded the same way as PhysicsRadius.
        /// </summary>
        public float PhysicsHeight
        {
            get
            {
                return IsDestroyed ? 0.0f : _physicsHeight;
            }

            set
            {
                if (os.isEqual(_physicsHeight, value))
                    return;

                _physicsHeight = value;

                if (!IsDestroyed)
                    _controller.height = value;
            }
        }

        public float PhysicsSlopeLimit
        {
            get { return IsDestroyed ? 0.0f : _controller.slopeLimit; }
            set { if (!IsDestroyed) _controller.slopeLimit = value; }
        }

        public float PhysicsStepOffset
        {
            get { return IsDestroyed ? 0.0f : _controller.stepOffset; }
            set { if (!IsDestroyed) _controller.stepOffset = value; }
        }

        public Vector3 PhysicsVelocity { get { return IsDestroyed ? Vector3.zero : _controller.velocity; } }

        public bool PhysicsIsGrounded { get { return IsDestroyed ? false : _controller.isGrounded; } }

        #endregion

        #region properties of gravity

        public bool     PhysicsHasGravity { get; set; }
        public float    PhysicsGravity { get; set; }
        public float    PhysicsVerticalSpeed { get; set; }

        #endregion

        /// <summary>
        /// This is an exact float comparison: only a height and radius of exactly zero give step
        /// offset 0, and anything else gets 0.5.
        /// </summary>
        public void FixPhysicsStepOffset()
        {
            if (PhysicsHeight == 0.0f && PhysicsRadius == 0.0f)
            {
                PhysicsStepOffset = 0.0f;
            }
            else
            {
                // for auto mover, increase step over
                PhysicsStepOffset = 0.5f;
            }
        }

        /// <summary>
        /// Places the capsule centre along GetUp(). If the height is under one diameter, the centre
        /// sits one radius up; otherwise it sits half the height up. Radius 0.5 with height 0 gives
        /// 0.5, and with height 2 it gives 1.0.
        /// </summary>
        public void FixPhysicsCenter()
        {
            if (PhysicsHeight < (PhysicsRadius + PhysicsRadius))
            {
                PhysicsCenter = GetUp() * PhysicsRadius;
            }
            else
            {
                PhysicsCenter = GetUp() * PhysicsHeight * 0.5f;
            }
        }

        #region implementation of IManageObject

        /// <summary>
        /// Runs after the base tick. Auto-move comes first, so its PhysicsMove can turn gravity on
        /// for this same tick; the fall timeout check and then gravity follow.
        /// </summary>
        public override void Tick(float deltaTime)
        {
            if (IsDestroyed)
                return;

            base.Tick(deltaTime);

            if (_autoMoveTimer.IsNotExceed())
            {
                _autoMoveTimer.Increase(deltaTime);
                PhysicsMove(_autoMoveVelocity * deltaTime);
            }

            if (_needCalculateGravity)
            {
                // A start time of 0 means timing has not begun, and the 0.001 threshold treats it
                // as unset. While gravity is not needed, the outer else keeps the start time at
                // the current time, so a fall is timed from the last tick that had support.
                if (_startCalculateGravityTime > 0.001f)
                {
                    // Snaps back only after more than _calculateGravityTimeout (2 s) of continuous
                    // falling. With the default limit of −17.62, the absolute-speed test passes
                    // for any speed.
                    if ((Time.realtimeSinceStartup - _startCalculateGravityTime) > _calculateGravityTimeout && Mathf.Abs(PhysicsVerticalSpeed) > _gravityVerticalLimit)
                    {
                        Console.Warning.WriteLine("[PhysicsObject.Tick] {0} too long in calculating gravity! {1} {2} !", _controller.name, _lastInGroundPosition, Time.realtimeSinceStartup - _startCalculateGravityTime, PhysicsVerticalSpeed);

                        // Sets the transform directly instead of moving the controller, and clears
                        // the fall so that gravity restarts only after the next unsupported move.
                        _controller.transform.position = _lastInGroundPosition;
                        PhysicsVerticalSpeed = 0.0f;
                        _needCalculateGravity = false;

                        _startCalculateGravityTime = 0.0f;
                    }
                }
                else
                {
                    _startCalculateGravityTime = Time.realtimeSinceStartup;
                }
            }
            else
            {
                _startCalculateGravityTime = Time.realtimeSinceStartup;
            }

            if (PhysicsHasGravity && _needCalculateGravity)
            {
                // The speed is updated before the move. With gravity −9.81 and deltaTime 0.02, the
                // speed drops by 0.1962 and the object moves by the new speed × 0.02.
                PhysicsVerticalSpeed += PhysicsGravity * deltaTime;
                PhysicsMove(Vector3.up * PhysicsVerticalSpeed * deltaTime);

                // Landing ends the fall and clears the start time.
                if (PhysicsIsGrounded)
                {
                    PhysicsVerticalSpeed = 0.0f;
                    _needCalculateGravity = false;
                    _startCalculateGravityTime = 0.0f;
                }
            }
        }

        #endregion

        public CollisionFlags LastCollisionFlags{ get{ return _lastCollisionFlags; }}

        #region fields

        private float           _physicsRadius;
        private float           _physicsHeight;

        private CollisionFlags  _lastCollisionFlags;

        private CharacterController _controller;

        private bool    _needCalculateGravity;

        private Vector3 _autoMoveVelocity;
        private Counter _autoMoveTimer;

        private Vector3 _lastInGroundPosition;
        private float   _startCalculateGravityTime;
        private float   _calculateGravityTimeout;
        private float   _gravityVerticalLimit;

        #endregion
    }
}
