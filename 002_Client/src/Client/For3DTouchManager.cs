/*
 * Gives a single shared object that checks whether the device supports pressure touch, hooks a
 * native pressure callback, caches the latest force and maximum force, and passes each reading on
 * to subscribers. It also passes quick-action strings to subscribers and tests whether the pointer
 * lies inside a GameObject's BoxCollider. RegistTouchEventCallback must run first: until it does,
 * IsSupport3DTouch stays false and Force and MaximumPossibleForce stay 0.
 */
using System;
using Lua;
using UnityEngine;
using Unique.UIEngine;

namespace Client
{
	[WrappableAttribute]
    public class For3DTouchManager
    {
        /// <summary>
        /// The constructor is private, so this instance is the only one.
        /// </summary>
        public static readonly For3DTouchManager Instance = new For3DTouchManager();
        private Action<float, float> touchEventHandler;
        private Action<string> quickActionHandler;
        private For3DTouchManager()
        {
        }
        /// <summary>
        /// Handlers live in a private multicast delegate so the native callback can invoke them
        /// directly. Removing a handler that was never added leaves the delegate unchanged.
        /// </summary>
        public event Action<float, float> On3DTouchEvent
        {
            add
            {
                this.touchEventHandler = (Action<float, float>)Delegate.Combine(this.touchEventHandler, value);
            }
            remove
            {
                this.touchEventHandler = (Action<float, float>)Delegate.Remove(this.touchEventHandler, value);
            }
        }
        public event Action<string> OnQuickActionEvent
        {
            add
            {
                this.quickActionHandler = (Action<string>)Delegate.Combine(this.quickActionHandler, value);
            }
            remove
            {
                this.quickActionHandler = (Action<string>)Delegate.Remove(this.quickActionHandler, value);
            }
        }
        public bool IsSupport3DTouch { get; private set; }
        public float Force { get; private set; }
        public float MaximumPossibleForce { get; private set; }
        /// <summary>
        /// If the capability check fails, no native callback is registered and Force keeps its last
        /// value, 0 by default.
        /// </summary>
        public void RegistTouchEventCallback()
        {
            this.IsSupport3DTouch = InterfaceFor3DTouch.CheckForceTouchCapability();
            if (this.IsSupport3DTouch)
            {
                InterfaceFor3DTouch.RegistTouchEventCallback(new Action<float, float> (this._On3DTouchEvent));
            }
        }
        /// <summary>
        /// The readings are stored before the handlers run, so a handler that reads Force or
        /// MaximumPossibleForce sees the new values.
        /// </summary>
        private void _On3DTouchEvent(float v, float maximumPossibleForce)
        {
            this.Force = v;
            this.MaximumPossibleForce = maximumPossibleForce;
            if (this.touchEventHandler != null)
            {
                this.touchEventHandler(v, maximumPossibleForce);
            }
        }
        /// <summary>
        /// Returns false when there is no BoxCollider. The bounds are axis-aligned in world x and
        /// y, and rotation and z are ignored. Example: position.x 1, size.x 2, center.x 0 and
        /// lossyScale.x 0.5 give minX 0.5 and maxX 1.5.
        /// </summary>
        public bool IsMousePosIn(GameObject go)
        {
            Transform transform = go.transform;
            BoxCollider boxCollider = go.GetComponent<BoxCollider>();
            if (boxCollider != null)
            {
                float minX = transform.position.x + (-boxCollider.size.x / 2f + boxCollider.center.x) * transform.lossyScale.x;
                float maxX = transform.position.x + (boxCollider.size.x / 2f + boxCollider.center.x) * transform.lossyScale.x;
                float minY = transform.position.y + (-boxCollider.size.y / 2f + boxCollider.center.y) * transform.lossyScale.y;
                float maxY = transform.position.y + (boxCollider.size.y / 2f + boxCollider.center.y) * transform.lossyScale.y;
                // The Dialog layer camera is used whatever layer the object is on, so the bounds
                // only match for objects seen through that camera.
                Camera uiCamera = UICameraManager.Instance.GetUICamera(UILayer.Dialog);
                Vector3 pointerPos = uiCamera.ScreenToWorldPoint(Input.mousePosition);
                if (pointerPos.x >= minX && pointerPos.x <= maxX && pointerPos.y >= minY && pointerPos.y <= maxY)
                {
                    return true;
                }
            }
            return false;
        }
        
        /// <summary>
        /// Does nothing when nobody has subscribed.
        /// </summary>
        public void ExecuteQuickAction(string para)
        {
            if (this.quickActionHandler != null)
            {
                this.quickActionHandler(para);
            }
        }
    }
}
