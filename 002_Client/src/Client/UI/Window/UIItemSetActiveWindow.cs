/*
 * Shows item-set hints as stacked floating entries cloned from a hidden prototype. ShowMessage
 * pushes every existing entry up, then clones the prototype under the same parent with the same
 * local position and scale, sets its text and enqueues a UIItemSetActiveHint for it. Each window
 * Tick advances all entries, destroys the oldest once it has outlived the controller's s_duration,
 * and hides the controller when none remain. UIItemSetActiveHint tracks one clone's lifetime and
 * its upward glide in real time.
 */
using UnityEngine;
using Unique.UIEngine;
using System.Collections.Generic;
namespace Client.UI.Window
{
    public class UIItemSetActiveHint
    {
        public Transform _transform = null;
       
        private float _tempTransLocalPosY;
        private float _desTransLocalPosY;

        /// <summary>
        /// Real-time creation stamp, checked against the controller's s_duration to expire the
        /// entry.
        /// </summary>
        private float _birthTime;
        public bool isDead = false;

        /// <summary>
        /// Stays 0 until the first PushUp, so Tick only glides in the 0.3 s after a push.
        /// </summary>
        public float _pushStartTime;
        private static readonly float _pushFlyTime = 0.3f;

        private static readonly float _textMaxGapY = 70.0f;
        private static readonly Vector3 _textMinGapVector = new Vector3(0f, 50f, 0f);

        public void Init(Transform transform)
        {
            _transform = transform;
            _birthTime = Time.realtimeSinceStartup;
        }

        public void Tick()
        {
            if (_transform == null)
                return;

            float lerpTime = Time.realtimeSinceStartup - _pushStartTime;
            if (lerpTime < _pushFlyTime)
            {
                _tempTransLocalPosY = Mathf.Lerp(_transform.localPosition.y, _desTransLocalPosY, lerpTime / _pushFlyTime);

                _transform.localPosition = new Vector3(_transform.localPosition.x, _tempTransLocalPosY, _transform.localPosition.z);
            }

            // Example: with s_duration 2.1, an entry created at 5.0 is marked dead on the first
            // Tick after 7.1.
            if (Time.realtimeSinceStartup - _birthTime > Client.UI.Controller.UIItemSetActiveController.s_duration)
            {
                isDead = true;
            }
        }

        public void PushUp()
        {
            if (_transform == null)
                return;
            // Example: an entry at y 0 jumps to 50 at once and gets a glide target of 0 + 70 = 70.
            float tempTransLocalPosY = _transform.localPosition.y;

            _transform.localPosition += _textMinGapVector;

            _desTransLocalPosY = tempTransLocalPosY + _textMaxGapY;


            _pushStartTime = Time.realtimeSinceStartup;
        }

        public void Dispose()
        {
            if(_transform != null)
            {
                // Destroys the cloned GameObject and drops the reference, so later Tick and PushUp
                // calls do nothing.
                Object.Destroy(_transform.gameObject);
                _transform = null;
            }
        }
    }

    public class UIItemSetActiveWindow : UIWindow<UIItemSetActiveWindow, Controller.UIItemSetActiveController>
    {
        private Queue<UIItemSetActiveHint> hints;
        public UIItemSetActiveWindow()
            : base()
        {
            hints = new Queue<UIItemSetActiveHint>();
        }

        private Transform _prototypeTrs;
        protected override void _InitialiseImpl()
        {
            TweenAlpha alphaPrototype = _GetControlByResourceID<TweenAlpha>((int)ResId.UITWEENALPHA_UI__COMMON__COMMON_ITEM_HINT, transform);
            if (alphaPrototype != null)
            {
                Controller.UIItemSetActiveController.s_duration = alphaPrototype.duration + 0.1f;
            }
            // The prototype is the parent of the alpha tween. It is hidden so that only clones are
            // visible.
            _prototypeTrs = alphaPrototype.gameObject.transform.parent;
            _prototypeTrs.gameObject.SetActive(false);
        }

        public void ShowMessage(string s)
        {

            var iter = hints.GetEnumerator();
            while (iter.MoveNext())
            {
                iter.Current.PushUp();
            }

            UIItemSetActiveHint hintInst = new UIItemSetActiveHint();
            Transform newItem = GameObjectCreator.Instantiate<GameObject>(_prototypeTrs.gameObject, "tempGainItemShow").transform;
            hintInst.Init(newItem);
            
            // The clone shares the prototype's parent, local position and scale, so every entry
            // starts from the same spot.
            newItem.SetParent(_prototypeTrs.transform.parent);
            newItem.localPosition = _prototypeTrs.localPosition;
            newItem.localScale = _prototypeTrs.localScale;

            TweenAlpha alpha = _GetControlByResourceID<TweenAlpha>((int)ResId.UITWEENALPHA_UI__COMMON__COMMON_ITEM_HINT, newItem);
            TweenPosition position = _GetControlByResourceID<TweenPosition>((int)ResId.UITWEENALPHA_UI__COMMON__COMMON_ITEM_HINT, newItem);
            UILabel label = _GetControlByResourceID<UILabel>((int)ResId.UILABEL, newItem);
            label.SetTextEx(s);

            // The prototype is inactive, so the clone is activated here.
            newItem.SetActiveEx(true);
            hints.Enqueue(hintInst);
        }

        public void Tick(float deltaTime)
        {
            var iter = hints.GetEnumerator();
            while (iter.MoveNext())
            {
                iter.Current.Tick();
            }

            // Only the head is checked. Entries are enqueued in creation order and share one
            // lifetime, so the head expires first.
            if(hints.Count > 0)
            {
                UIItemSetActiveHint hint = hints.Peek();
                if(hint.isDead)
                {
                    hints.Dequeue();
                    hint.Dispose();
                }
            }
            else
            {
                // An empty queue hides the controller, whose Tick then stops running the window.
                _controller.Visible = false;
            }
        }
    }

}
