/*
 * Drag-and-drop helper. On drag start it clones the dragged widget under a separate parent. It
 * moves the clone with each drag delta, converted through the UI camera, and tests the clone for
 * rectangle overlap against a list of target widgets. A target's flag is zero while it is not
 * overlapped and otherwise holds an increasing entry number. Events report drag start, each target
 * entering or leaving, and drag end with the latest entered target or null.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Unique;
using Unique.UIEngine;
namespace Client.UI
{
    /// <summary>
    /// UI拖拽处理;
    /// </summary>
    public class UIDragControl
    {
        /// <summary>
        /// Camera layer used to turn screen deltas into world offsets. The constructor sets it to
        /// LAYER_20.
        /// </summary>
        public UILayer uiLayer { get; set; }
        int _triggerInCounter;
        Transform _dragTransParent;
        UIWidget _cloneWidget;//克隆的Widget
        /// <summary>
        /// The caller's list itself is kept, not a copy, so Clear empties the caller's list as
        /// well.
        /// </summary>
        List<DragTriggerInfo> _triggerInfos;
        UIEventRegister _register;
        public event Action<DragTriggerInfo> OnDargTriggerChanged;
        public event Action OnDragStart;
        public event Action<DragTriggerInfo> OnDragEnd;
        public UIDragControl( UIWidget widget_, List<DragTriggerInfo> triggerInfos, Transform dragTransParent)
        {
            _register = new UIEventRegister();
            _triggerInfos = triggerInfos;
            _dragTransParent = dragTransParent;
            _register.onDrag(widget_, OnDrag);
            _register.onDragStart(widget_, _OnDragStart);
            _register.onDragEnd(widget_, _OnDragEnd);


            uiLayer = UILayer.LAYER_20;
        }
        public void Hide()
        {
            _ClearCloneObject();
        }
        public void Clear()
        {
            _ClearCloneObject();
            _triggerInfos.Clear();
            _register.DisposeEx();
        }
        void OnDrag(GameObject go, Vector2 delta)
        {
            var uiCamera = UICameraManager.Instance.GetUICamera(uiLayer);
            // Converting both the delta and the screen origin, then subtracting, gives the
            // world-space movement for this drag step regardless of where the camera sits.
            var startP = uiCamera.ScreenToWorldPoint(delta);
            var endP = uiCamera.ScreenToWorldPoint(Vector3.zero);
            var offsetPos = startP - endP;
            _cloneWidget.transform.position += offsetPos;
            var cloneSize = Vector2.Scale(_cloneWidget.localSize, _cloneWidget.transform.lossyScale);
            foreach (var triggerInfo in _triggerInfos)
            {
                var tarSize = Vector2.Scale(triggerInfo.widget.localSize, triggerInfo.widget.transform.lossyScale);
                bool isCurTrigger = false;
                var offsetX = Mathf.Abs(triggerInfo.widget.transform.position.x - _cloneWidget.transform.position.x);
                var offsetY = Mathf.Abs(triggerInfo.widget.transform.position.y - _cloneWidget.transform.position.y);
                // Overlap test on centers: the rectangles touch when the center distance on each
                // axis is below half the summed sizes. For example, widths 100 and 60 overlap
                // while offsetX is under 80.
                if (offsetX < ((cloneSize.x + tarSize.x) / 2.0f) && offsetY < (cloneSize.y + tarSize.y) / 2.0f)//触发判断
                {
                    isCurTrigger = true;
                }
                // True only when the state changed: the target is overlapping with flag 0 (just
                // entered), or not overlapping with a nonzero flag (just left). Unchanged targets
                // raise no event.
                if (isCurTrigger == (triggerInfo.triggerFlag == 0))
                {
                    triggerInfo.triggerFlag = isCurTrigger ? ++_triggerInCounter : 0;
                    if (OnDargTriggerChanged != null)
                        OnDargTriggerChanged(triggerInfo);
                }
            }
        }
        void _OnDragStart(GameObject go)
        {
            _ClearCloneObject();
            _cloneWidget = GameObjectCreator.Instantiate(go, "UIDragControl.CloneWidget").GetComponent(typeof(UIWidget)) as UIWidget;
            // The clone is first parented like the original, so copying local scale and rotation
            // matches that frame. It is then moved under the drag parent, and Unity's parent
            // setter keeps its world placement.
            _cloneWidget.transform.parent = go.transform.parent;
            _cloneWidget.transform.position = go.transform.position;
            _cloneWidget.transform.localScale = go.transform.localScale;
            _cloneWidget.transform.localRotation = go.transform.localRotation;
            _cloneWidget.transform.parent = _dragTransParent;
            _ResetTriggerInfos();
            if (OnDragStart != null)
                OnDragStart();
        }
        void _OnDragEnd(GameObject go)
        {
            _ClearCloneObject();
            // The target is reported before the flags are reset, since resetting first would make
            // GetLastTriggerInfo return null.
            if (OnDragEnd != null)
                OnDragEnd(GetLastTriggerInfo());
            _ResetTriggerInfos();
        }
        public DragTriggerInfo GetLastTriggerInfo()
        {
            // Returns the overlapped target with the largest flag, or null if none overlaps. For
            // example, if A entered as 1, B entered as 2 and A then left, B is returned.
            DragTriggerInfo curTriggerInfo = null;
            foreach (var info in _triggerInfos)
            {
                ///找到当前拾取范围的最大实例;
                if (info.triggerFlag > 0)
                {
                    if (curTriggerInfo == null)
                    {
                        curTriggerInfo = info;
                    }
                    else
                    {
                        curTriggerInfo = info.triggerFlag > curTriggerInfo.triggerFlag ? info : curTriggerInfo;
                    }
                }
            }
            return curTriggerInfo;
        }
        void _ClearCloneObject()
        {
            if (_cloneWidget != null)
            {
                UnityEngine.Object.Destroy(_cloneWidget.gameObject);
                _cloneWidget = null;
            }
        }
        void _ResetTriggerInfos()
        {
            foreach (var info in _triggerInfos)
            {
                info.triggerFlag = 0;
                _triggerInCounter = 0;
            }
        }
    }
}
