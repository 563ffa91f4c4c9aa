/*
 * Owns a single, lazily created DemoPet for a demo room and drives it each frame. Movement
 * requests are queued: DemoPetMove stores a direction and a flag, and the next Tick ticks the pet
 * and then turns them into one MoveEvent fed to the pet's FSM. Stop and rotation calls act on the
 * pet at once. Every operation does nothing while no pet has been created.
 */
using System;
using Unique;
using UnityEngine;
using Unique.FSM;
using Client.Stock;
using Lua;
using Metadata;

namespace Client.Character
{
	[Wrappable]
	public class DemoPetManager : IDisposable, ITickable
	{
        public static readonly DemoPetManager Instance = new DemoPetManager();
        
        private DemoPet _demoPet;
        private bool _demoPetMove; // 延迟移动
        /// <summary>
        /// Direction of the latest DemoPetMove call; several calls before one Tick collapse into a
        /// single move that uses the last direction.
        /// </summary>
        private Vector3 _tempDir;

        public DemoPetManager()
        {

        }

        /// <summary>
        /// Creates the pet on the first call with gravity turned off, then keeps returning the same
        /// instance; Tick and the other members ignore the pet until this has been called.
        /// </summary>
        public DemoPet GetDemoPet()
        {
            if (null == _demoPet)
            {
                _demoPet = new DemoPet();
                _demoPet.PhysicsHasGravity = false;
            }

            return _demoPet;
        }

		public void Tick(float deltaTime)
		{
            if (_demoPet != null)
            {
                _demoPet.Tick(deltaTime);

                // A pending move stays queued while no pet exists and fires on the first Tick
                // after the pet is created.
                if (_demoPetMove)
                {
                    _DemoPetMoveImmediatly();
                    _demoPetMove = false;
                }
            }
		}
        
        public void Dispose()
        {
            if (null != _demoPet)
            {
                _demoPet.Destroy();
            }
        }

        public void DemoPetMove(Vector3 dir)
        {
            _demoPetMove = true;
            _tempDir = dir;
        }

        public void DemoPetStopMove()
        {
            if (null != _demoPet)
            {
                using (var evt = StopMoveEvent.Create())
                {
                    _tempDir = Vector3.zero;
                    _demoPet.InputFSMEvent(evt);
                }
            }
        }

        public void DemoPetRotateToCamera()
        {
            if (null != _demoPet)
            {
                var camera = DemoRoomUtility.TargetCamera;
                if (null != camera)
                {
                    // Keeps the camera's pitch and roll and mirrors its yaw: a camera yaw of 30
                    // degrees gives the pet a world yaw of 150, which is 180 - 30.
                    Vector3 euler = camera.transform.eulerAngles;
                    _demoPet.SetEulerAngles(new Vector3(euler.x, 180f - euler.y, euler.z), Space.World);
                }
            }
        }

        public void DemoPetRotateToNormal()
        {
            if (null != _demoPet)
            {
                var single = _demoPet.singlePetInfo;
                if (null != single)
                {
                    // The resting orientation comes from the DemoRoomTemplate that the pet's
                    // resource template points to; if either lookup yields null, the pet keeps its
                    // current rotation.
                    int demoRoomId = single.resourceTemplate.demoroom_id;
                    var template = MetadataManager.Instance.GetTemplate<DemoRoomTemplate>(demoRoomId);
                    if (null != template)
                    {
                        _demoPet.SetEulerAngles(template.eularAngles, Space.World);
                    }
                }
            }
        }

        private void _DemoPetMoveImmediatly()
        {
            // 移动
            if (null != _demoPet)
            {
                using (var evt = MoveEvent.Create(_tempDir, float.PositiveInfinity))
                {
                    _demoPet.InputFSMEvent(evt);
                }
            }
        }

        #region Pet Property

        /// <summary>
        /// Reads as Vector3.zero and ignores writes while no pet exists.
        /// </summary>
        public Vector3 DemoPetPos
        {
            get
            {
                if (null != _demoPet)
                {
                    return _demoPet.GetPosition(Space.World);
                }

                return Vector3.zero;
            }
            set
            {
                if (null != _demoPet)
                {
                    _demoPet.SetPosition(value);
                }
            }
        }

        public bool IsDemoPetModelDone
        {
            get
            {
                return null != _demoPet && _demoPet.IsModelDone;
            }
        }

        #endregion
    }
}
