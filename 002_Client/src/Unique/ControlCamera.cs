/*
 * Moves the shared SmartCamera into a target look mode over the descriptor's duration. Fixed mode
 * hands the move to the camera's own TranslateTo and RotateTo over that duration. Follow and
 * side-scrolling modes record the camera's current offset and rotation at start and switch mode;
 * each tick then blends the follow offset and rotation from those start values to the
 * descriptor's. FOV is blended in every mode when its mask bit is set, and the action completes
 * when the counter's Increase returns true.
 */
using System;
using Client.Character;
using Metadata;
using Unique.Cameras;
using UnityEngine;

namespace Unique
{
    public class ControlCamera : ActionBase<ControlCameraDescriptor>
    {
        /// <summary>
        /// Times the blend; it is redefined to the descriptor duration at start and back to 1 on
        /// recycle.
        /// </summary>
        Counter                 _counter;

        Vector3                 _initPosition;
        Quaternion              _initRotation;
        Quaternion              _destRotation;
        float                   _initFov;

        public ControlCamera()
        {
            _counter                    = new Counter (1f);
        }

        protected override void         _OnStart ()
        {
            SmartCamera camera          = SmartCamera.Instance;
            ControlCameraDescriptor desc= _descriptor;
            switch (desc.destMode)
            {
            case CameraLookMode.Fixed:
                camera.Stay ();
                if (_ActionControls (ControlCameraMask.CtrlPosition))
                    camera.TranslateTo (desc.destPosition, desc.duration);
                if (_ActionControls (ControlCameraMask.CtrlOrientation))
                    camera.RotateTo (Quaternion.Euler (desc.destOrientation), desc.duration);
                break;

            case CameraLookMode.FollowTarget:
            case CameraLookMode.SideScrolling:
                // The start offset uses the descriptor's follow distance when CtrlFollowDistance
                // is set, otherwise the camera's current one, so it matches the distance the blend
                // will use.
                _GetParameter (out _initPosition, out _initRotation, desc.destMode,
                               _ActionControls (ControlCameraMask.CtrlFollowDistance) ? desc.followDistance : camera.FollowDistance);

                _destRotation           = Quaternion.Euler (desc.destOrientation);

                HostPlayer player       = PlayerManager.Instance.GetHostPlayer ();
                if (desc.destMode == CameraLookMode.FollowTarget)
                    camera.FollowTarget = player;
                else
                    camera.SideScrolling (player);
                break;
            }
            // Captured in every mode so the FOV blend in _Tick has a start value.
            _initFov                    = camera.FOV;
            _counter.Redefine (desc.duration);
        }

        bool            _ActionControls (ControlCameraMask dest)
        {
            // True when the given flag's bit is set in the descriptor's mask; each Ctrl flag gates
            // one part of the camera independently.
            return (_descriptor.mask & (int)dest) != 0;
        }

        protected override void         _Tick (float deltaTime)
        {
            base._Tick (deltaTime);

            // The blend below still runs on the tick that completes, so that tick also applies
            // values at the counter's current normalized position.
            if (_counter.Increase (deltaTime))
                _Complete ();

            SmartCamera camera          = SmartCamera.Instance;
            if ( (_descriptor.destMode == CameraLookMode.FollowTarget)
              || (_descriptor.destMode == CameraLookMode.SideScrolling))
            {
                if (_ActionControls (ControlCameraMask.CtrlPosition))
                {
                    // The follow-relative offset is blended from the captured start offset to
                    // descriptor.destPosition.
                    camera.FollowRelativePosition   = Vector3.Lerp (_initPosition, _descriptor.destPosition, _counter.CurrentNormalized);
                    if (_ActionControls (ControlCameraMask.CtrlFollowDistance))
                        camera.FollowDistance       = _descriptor.followDistance;
                }
                if (_ActionControls (ControlCameraMask.CtrlOrientation))
                {
                    camera.FollowRelativeRotation   = Quaternion.Slerp (_initRotation, _destRotation, _counter.CurrentNormalized);
                    if (_descriptor.destMode == CameraLookMode.SideScrolling)
                        camera.SetRotation (camera.FollowRelativeRotation, Space.World);
                }
            }

            if (_ActionControls (ControlCameraMask.CtrlFov))
                camera.FOV              = _initFov + (_descriptor.fov - _initFov) * _counter.CurrentNormalized;
        }

        /// <summary>
        /// Returns the camera's current world rotation and its position re-expressed as a follow
        /// offset. _OnStart calls it only for follow and side-scrolling modes.
        /// </summary>
        void                _GetParameter (out Vector3 position, out Quaternion rotation, CameraLookMode destMode, float distance)
        {
            SmartCamera camera          = SmartCamera.Instance;
            position                    = camera.GetPosition (Space.World);
            rotation                    = camera.GetRotation (Space.World);

            HostPlayer player           = PlayerManager.Instance.GetHostPlayer ();
            Vector3 myPosition          = player.GetPosition (Space.World);
            switch (destMode)
            {
            case CameraLookMode.Fixed:
                break;

            case CameraLookMode.FollowTarget:
                // Follow mode only supports a camera that follows the target's position but not
                // its rotation; any other setting throws.
                if (!camera.FollowRelativeTargetPosition || camera.FollowRelativeTargetRotation)
                    throw (new NotImplementedException (JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(992030)));
                // Takes the camera's offset from the player and removes the distance pulled back
                // along the camera's backward axis. It then rotates by the inverse camera rotation
                // so the offset is in the camera's own frame.
                position                = Quaternion.Inverse (rotation) * (position - myPosition - rotation * Vector3.back * distance);
                break;

            case CameraLookMode.SideScrolling:
                myPosition.z            = 0f; // 侧面镜头由于朝向不扭转，因此不需要投影到xy平面内
                // Side-scrolling keeps the result in world axes, with no inverse rotation.
                position                = position - myPosition - rotation * Vector3.back * distance;
                break;
            }
        }

        protected override void         _PrepareRecycle ()
        {
            // Resets every captured value so a recycled instance carries no state from its
            // previous run.
            _counter.Redefine (1f);

            _initPosition               = Vector3.zero;
            _initRotation               = Quaternion.identity;
            _destRotation               = Quaternion.identity;
            _initFov                    = 0;
        }
    }
}
