/*
 * Mirror of the begin transition, for leaving the animation. It uses the same timer and captured
 * target, but inverts the blend factor, so the animation camera starts at its own pose and ends on
 * the game camera's live values. After that the storyboard moves to Finished. The duration is also
 * read from camera_time_before, and this state does not switch cameras itself.
 */
using Anim;
using UnityEngine;

namespace Anim
{
    public class EndCameraTransitionState : IStoryBoardState
    {
        public EndCameraTransitionState(StoryBoard stroyBoard)
        {
            _storyBoard = stroyBoard;
        }
        
        public StoryBoardStateEnum GetStateEnum()
        {
            return StoryBoardStateEnum.EndCameraTransition;
        }

        public void OnEnter()
        {
            // Captures the animation camera's pose at the moment of entry as the starting point of
            // the blend.
            _SetPlayCameraTransitionAnimation(_storyBoard.gameCamera, _storyBoard.animCamera.Camera, _storyBoard.Template.camera_time_before);
        }

        public void OnExit()
        {
        }

        public void Tick(float deltaTime)
        {
            // As in the begin state, a zero or unset duration goes straight to Finished on the
            // first Tick.
            if (cameraTransitionEnd > cameraTransitionStart && cameraTransitionEnd >= Time.time)
            {
                _UpdateCamera((Time.time - cameraTransitionStart) / (cameraTransitionEnd - cameraTransitionStart));
            }
            else
            {
                _storyBoard.SetState(StoryBoardStateEnum.Finished);
            }
        }
        
        private void _SetPlayCameraTransitionAnimation(IAnimGameCamera _oldCamera, Camera _target, float _time)
        {
            if (_oldCamera != null && _target != null)
            {
                oldCamera = _oldCamera;
                target = _target;
                targetPos = _target.transform.position;
                targetRot = _target.transform.rotation;
                targetFov = _target.fieldOfView;
                targetFar = _target.farClipPlane;
                targetNear = _target.nearClipPlane;

                cameraTransitionStart = Time.time;
                cameraTransitionEnd = Time.time + _time;
                _UpdateCamera(0.0f);
            }
        }

        private void _UpdateCamera(float factor)
        {
            if (target != null)
            {
                // With the inversion, 0.25 of the time elapsed gives a factor of 0.75, so the
                // camera stays three quarters of the way toward its captured pose. Near the end
                // the factor approaches 0 and the camera reaches the game camera's values.
                factor = 1.0f - factor;
                var pos = Vector3.Lerp(oldCamera.WorldPosition, targetPos, factor);
                var rot = Quaternion.Slerp(oldCamera.WorldRotation, targetRot, factor);
                var fov = (targetFov - oldCamera.FieldOfView) * factor + oldCamera.FieldOfView;
                var far = (targetFar - oldCamera.Far) * factor + oldCamera.Far;
                var near = (targetNear - oldCamera.Near) * factor + oldCamera.Near;
                target.transform.position = pos;
                target.transform.rotation = rot;
                target.fieldOfView = fov;
                target.farClipPlane = far;
                target.nearClipPlane = near;
            }
        }

        private StoryBoard _storyBoard;
        private float cameraTransitionStart;
        private float cameraTransitionEnd;
        private IAnimGameCamera oldCamera;
        private Camera target;
        private Vector3 targetPos;
        private Quaternion targetRot;
        private float targetFov;
        private float targetFar;
        private float targetNear;
    }
}
