/*
 * Moves the shared SmartCamera into a closer zoom pose and back out again, remembering the last
 * direction requested so that repeated calls in that same direction are ignored.
 */
namespace Client
{
    using Unique;
    using Unique.Cameras;
    using UnityEngine;

    public class CameraPusher
    {
        /// <summary>
        /// Starts as None and only PushIn and PullOut change it; Stop leaves it as it is, so after
        /// Stop a repeat of the last direction is still skipped.
        /// </summary>
        private State _state;

        public void PushIn(float time)
        {
            if (this._state != State.PushIn)
            {
                this._state = State.PushIn;
                Vector3 eulerAngles = SmartCamera.Instance.FollowRelativeRotation.eulerAngles;
                // Lowers the current follow rotation's x angle by 10 degrees, e.g. 30 becomes 20,
                // and pairs it with a fixed 6-unit distance and offset.
                Quaternion quaternion1 = Quaternion.Euler((eulerAngles.x - 10f), eulerAngles.y, eulerAngles.z);
                ZoomPose pose = new ZoomPose {
                    FollowDistance = 6f,
                    FollowRelativePosition = new Vector3(1f, 0.8f, 0f),
                    FollowRelativeRotation = quaternion1
                };
                SmartCamera.Instance.Zoom(pose, time);
            }
        }

        public void PullOutForEnd(float time)
        {
            // Copies the zoom pose's follow offset onto the camera first, then takes the same
            // guarded path as PullOut.
            SmartCamera.Instance.FollowRelativePosition = SmartCamera.Instance.ZoomContent.FollowRelativePosition;
            this.PullOut(time);
        }

        public void PullOut(float time)
        {
            if (this._state != State.PullOut)
            {
                this._state = State.PullOut;
                // Runs the zoom in the From direction over the given time.
                SmartCamera.Instance.ChangeZoomDirection(ZoomTargetDirection.From, time, true);
            }
        }

        public void Stop()
        {
            SmartCamera.Instance.ZoomExit();
        }

        private enum State
        {
            None,
            PushIn,
            PullOut
        }
    }
}
