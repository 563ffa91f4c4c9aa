/*
 * Shows floating message text: the controller collects strings, turns them into pooled
 * UIMessageHint widgets, stacks them by pushing older ones up, and recycles them once their
 * position tween finishes. UIMessageHint wraps one pooled text widget with alpha, position and
 * label-width tweens. SetText starts those tweens, PushUp shifts the widget and sets an upward
 * glide target, and Tick moves it toward that target for a short time. The controller's Tick turns
 * at most the last five buffered texts into widgets, advances every live widget and recycles only
 * from the head of its queue.
 */
using System.Collections.Generic;
using UnityEngine;
using Unique;
using Unique.UIEngine;
using Client.UI.Window;

namespace Client.UI.Controller
{
    /// <summary>
    /// One pooled floating text item. IsDead marks it as ready for the controller to recycle, and
    /// is set when its position tween finishes or when it is cleared.
    /// </summary>
    public class UIMessageHint : UIWindowBase, System.IDisposable, IPoolItem
    {
        private float _tempTransLocalPosY;
        /// <summary>
        /// Target local y for the glide that PushUp starts.
        /// </summary>
        private float _desTransLocalPosY;

        public bool IsDead
        {
            get;
            private set;
        }

        /// <summary>
        /// Set at the end of _InitialiseImpl. Until then SetText, PushUp, OnPreRecycle and Tick do
        /// nothing.
        /// </summary>
        private bool _initSuccess;

        /// <summary>
        /// Local position recorded at init (zero). OnPreRecycle restores it so a reused item starts
        /// at the same spot.
        /// </summary>
        private Vector3 _originTransPos;

        /// <summary> Alpha UITweener</summary>
        private UITweener _alhpaTweener;
        /// <summary> Position UITweener</summary>
        private UITweener _positionTweener;
        /// <summary> Label UITweener</summary>
        private UITweener _lableWidthTweener;
        /// <summary> Label </summary>
        private UILabel _label;


        /// <summary> 弹出动画时间</summary>
        private float _pushStartTime;
        /// <summary> 飞行时间 </summary>
        private static readonly float _pushFlyTime = 0.3f;

        /// <summary>文字最大高度差</summary>
        private static readonly float _textMaxGapY = 50.0f;
        /// <summary> 位置间距 </summary>
        private static readonly Vector3 _textMinGapVector = new Vector3(0f, 30f, 0f);

        protected override void _InitialiseImpl()
        {
            _transform.localPosition = Vector3.zero;
            _originTransPos = _transform.localPosition;

            _alhpaTweener = UITools.InitWidget<TweenAlpha>((int)ResId.UITWEENALPHA_UI__COMMON__COMMON_ITEM_HINT, _transform);
            _positionTweener = UITools.InitWidget<TweenPosition>((int)ResId.UITWEENALPHA_UI__COMMON__COMMON_ITEM_HINT, _transform);
            if (null != _positionTweener)
            {
                // Finishing the position tween marks the item dead, so the controller can recycle
                // it.
                _positionTweener.AddOnFinishedEx(_OnFinished);
            }
           
            _label = UITools.InitLabel((int)ResId.UILABEL, _transform);
            // Encoding support lets the label parse markup in the text, matching the rich text
            // that CreateMsgtext accepts.
            _label.supportEncoding = true;
            if(null != _label)
            {
                // The width tween is optional; _DoPlayUIAnim skips it when the label has none.
                _lableWidthTweener = _label.GetComponentEx(typeof(TweenWidth)) as TweenWidth;
            }
            
            _initSuccess = true;
        }

        protected override void _DisposeImpl()
        {
            base._DisposeImpl();
            // Disposing destroys the whole pooled GameObject, not just this component.
            Object.Destroy(gameObject);
        }

        /// <summary>
        /// 设置飘字文本
        /// </summary>
        /// <param name="text"></param>
        public void SetText(string text)
        {
            if (!_initSuccess)
            {
                return;
            }
            // Null or empty text keeps the previous text and plays no animation.
            if (_label != null && !string.IsNullOrEmpty(text))
            {
                _label.text = text;
                _DoPlayUIAnim();
            }

        }

        /// <summary>
        /// 播放UITewwener动画
        /// </summary>
        private void _DoPlayUIAnim()
        {
            // Each tween is reset before it plays, so a recycled item replays from its first
            // frame.
            if (null != _alhpaTweener)
            {
                _alhpaTweener.ResetToBeginningEx();
                _alhpaTweener.PlayForwardEx();
            }

            if (null != _positionTweener)
            {
                _positionTweener.ResetToBeginningEx();
                _positionTweener.PlayForwardEx();
            }

            if (null != _lableWidthTweener)
            {
                _lableWidthTweener.ResetToBeginningEx();
                _lableWidthTweener.PlayForwardEx();
            }
        }

        /// <summary>
        /// 清理消息
        /// </summary>
        public void OnClear()
        {
            // This only marks the item. The controller's Tick recycles it once it reaches the head
            // of the queue.
            IsDead = true;
        }

        /// <summary>
        /// 回收时的预操作
        /// </summary>
        public void OnPreRecycle()
        {
            if (!_initSuccess)
            {
                return;
            }
            // Restoring the position and zeroing the push time keep earlier PushUp calls from
            // offsetting the next spawn of this item.
            _transform.localPosition = _originTransPos;
            _pushStartTime = 0f;
            IsDead = false;
        }

        /// <summary>
        /// 文字上移一个间隔
        /// </summary>
        public void PushUp()
        {
            if (!_initSuccess)
            {
                return;
            }
            // Example: an item at y 0 jumps to 30 at once, and its glide target becomes 0 + 50 =
            // 50. The target is measured from the y before the jump.
            float tempTransLocalPosY = _transform.localPosition.y;

            _transform.localPosition += _textMinGapVector;

            _desTransLocalPosY = tempTransLocalPosY + _textMaxGapY;


            _pushStartTime = Time.time;
        }

        /// <summary>
        /// Tick
        /// </summary>
        public void Tick()
        {
            if (!_initSuccess)
            {
                return;
            }
            // Each frame lerps from the current y with a fraction of lerpTime / 0.3, which grows
            // toward 1, so the item closes on the target within 0.3 s. After that it stops moving.
            float lerpTime = Time.time - _pushStartTime;

            if (lerpTime < _pushFlyTime)
            {
                _tempTransLocalPosY = Mathf.Lerp(_transform.localPosition.y, _desTransLocalPosY, lerpTime / _pushFlyTime);

                _transform.localPosition = new Vector3(_transform.localPosition.x, _tempTransLocalPosY, _transform.localPosition.z);
            }
        }

        private void _OnFinished()
        {
            IsDead = true;
        }

    }

    /// <summary>
    /// 飘字窗口控制器
    /// </summary>
    public class UIMessageHintController : UIController<UIMessageHintWindow, UIMessageHintController>
    {
        /// <summary>
        /// Live widgets, oldest first. Only the head is checked for recycling.
        /// </summary>
        private Queue<UIMessageHint> _msgtextQueue;
        /// <summary>
        /// Texts buffered since the last Tick; _msgtextCome flags that at least one arrived.
        /// </summary>
        private List<string> _msgtextList;
        private bool _msgtextCome;

        public UIMessageHintController()
            : base()
        {
            _msgtextQueue = new Queue<UIMessageHint>(4);
            _msgtextList = new List<string>();
        }

        protected override string _WindowResource
        {
            get
            {
                return "UI/MessageHint/MsgtextTemp";
            }
        }

        /// <summary>
        /// 预加载
        /// </summary>
        public void PreLoad()
        {
            // Spawns four items and recycles them at once, so the pool holds ready instances. The
            // window must already be loaded.
            int count = 4;
            List<UIMessageHint> msgtextList = new  List<UIMessageHint>(count);
            for(int i = 0;i < count;++i)
            {
                msgtextList.Add(_window.MsgtextPool.Spawn(_SetupMsgtextObj));
                
            }
            for(int i = 0;i < msgtextList.Count;++i)
            {
                _window.MsgtextPool.Recycle(msgtextList[i]);
            }
            msgtextList.Clear();
        }

        /// <summary>
        /// 清理当前飘字信息
        /// </summary>
        public void Clear()
        {

            // Marks every live item dead instead of removing it, so Tick recycles them one per
            // frame from the head. Buffered texts not yet shown are discarded.
            var iter = _msgtextQueue.GetEnumerator();
            while (iter.MoveNext())
            {
                iter.Current.OnClear();
            }
            _msgtextList.Clear();
        }


        /// <summary>
        /// 创建提示消息(我是富文本)
        /// </summary>
        /// <param name="text"></param>
        public void CreateMsgtext(string text)
        {
            _msgtextList.Add(text);
            _msgtextCome = true;

        }

        private void _TickMsgTextQueue()
        {
            if (_msgtextCome)
            {
                int totalCount = _msgtextList.Count;
                int index = 0;
                // Example: if eight texts arrived since the last Tick, index is 3 and only texts 3
                // to 7 are shown; the first three are dropped.
                if (totalCount > 5)
                {
                    index = totalCount - 5;
                }
                for (int i = index; i < totalCount; i++)
                {
                    _CreateMsgtext(_msgtextList[i]);
                }
                _msgtextList.Clear();
                _msgtextCome = false;
            }
        }

        private void _CreateMsgtext(string text)
        {

            if (_window != null)
            {
                // Every live item is pushed up before the new one spawns at the origin, so the
                // newest item sits at the bottom.
                if (_msgtextQueue.Count > 0)
                {
                    var iter = _msgtextQueue.GetEnumerator();
                    while (iter.MoveNext())
                    {
                        iter.Current.PushUp();

                    }
                }

                UIMessageHint msg = _window.MsgtextPool.Spawn(_SetupMsgtextObj);
                UIMessageHint script = msg.GetComponentEx(typeof(UIMessageHint)) as UIMessageHint;
                script.SetText(text);

                _msgtextQueue.Enqueue(script);
            }
        }

        /// <summary>
        /// Tick
        /// </summary>
        /// <param name="deltaTime"></param>
        public override void Tick(float deltaTime)
        {
            #region 飘字
            _TickMsgTextQueue();

            if (_msgtextQueue.Count == 0)
            {
                return;
            }

            var iter = _msgtextQueue.GetEnumerator();
            while (iter.MoveNext())
            {
                iter.Current.Tick();
            }

            //取消旧的快速刷新
            if (_msgtextQueue.Count > 5)
            {
                UIMessageHint oldest = _msgtextQueue.Peek();
                oldest.OnClear();
            }

            // Only the head is recycled, and at most one item per Tick, so a dead item behind a
            // live head waits.
            UIMessageHint msgtext = _msgtextQueue.Peek();
            if (msgtext.IsDead)
            {
                _msgtextQueue.Dequeue();
                _window.MsgtextPool.Recycle(msgtext);
            }

            #endregion

        }

        /// <summary>
        /// 加载
        /// </summary>
        protected override void _OnLoadImpl()
        {
        }

        /// <summary>
        /// 处理销毁
        /// </summary>
        protected override void _OnDisposeImpl()
        {
        }

        /// <summary>
        /// 显示实现
        /// </summary>
        protected override void _OnShowImpl()
        {
        }

        /// <summary>
        /// 隐藏实现
        /// </summary>
        protected override void _OnHideImpl()
        {
        }

        /// <summary>
        /// The pool runs this for each spawned item. It uses _window, so the window must be loaded
        /// before anything is spawned.
        /// </summary>
        private void _SetupMsgtextObj(UIMessageHint script)
        {
            if (script != null)
            {
                UIWindowBase.SetParent(script.transform, _window.MsgtextRoot);

                script.transform.localScale = Vector3.one;
                script.Initialise();
            }
        }
    }
} // namespace Client
