/*
 * Adapts the shared SmartCamera singleton to the animation camera interface. Every position,
 * rotation and lens value passes straight through, with positions and rotations in world space.
 * The factory creates one of these and reads BackgroundColor from it to colour new animation
 * cameras.
 */
using UnityEngine;
using Anim;
using Unique;
using Unique.Cameras;

namespace Client.Animation
{
    public class TLAnimGameCamera : IAnimGameCamera
    {
        #region Implementation of IAnimGameCamera

        /// <summary>
        /// Returns the visibility from before hiding so a caller can restore it. Show, by contrast,
        /// always makes the camera visible.
        /// </summary>
        public bool Hide()
        {
            bool orig = SmartCamera.Instance.Visible;
            SmartCamera.Instance.Visible = false;
            return orig;
        }

        public void Show()
        {
            SmartCamera.Instance.Visible = true;
        }

        public Vector3 WorldPosition
        {
            get { return SmartCamera.Instance.GetPosition(Space.World); }
            set { SmartCamera.Instance.SetPosition(value); }
        }

        public Quaternion WorldRotation
        {
            get { return SmartCamera.Instance.GetRotation(Space.World); }
            set { SmartCamera.Instance.SetRotation(value, Space.World); }
        }

        public float FieldOfView
        {
            get { return SmartCamera.Instance.FOV; }
            set { SmartCamera.Instance.FOV = value; }
        }
        public float Far
        {
            get { return SmartCamera.Instance.Far; }
            set { SmartCamera.Instance.Far = value; }
        }
        public float Near
        {
            get { return SmartCamera.Instance.Near; }
            set { SmartCamera.Instance.Near = value; }
        }
        /// <summary>
        /// Read-only here; LoadCamera copies it into the clear colour of new animation cameras.
        /// </summary>
        public Color BackgroundColor
        {
            get { return SmartCamera.Instance.BackgroundColor; }
        }
        #endregion
    }
}
