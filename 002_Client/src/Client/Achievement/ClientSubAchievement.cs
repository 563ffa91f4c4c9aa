/*
 * Base class for the client-side sub-achievement trackers. It records each game event subscription
 * a subclass makes through _SubscribeEvent, so Unsubscribe can remove all of them in one pass.
 * Subclasses override Subscribe to register handlers, SyncCurrent to reset or rebuild their state,
 * and IsCompleted, Current and Total to report progress. Without overrides, a tracker reports
 * completed with progress 0 of 1.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Client.Achievement
{
    public abstract class ClientSubAchievement : Unique.Achievement.SubAchievement
    {
        #region RegisterInfo

        /// <summary>
        /// Keeps the event type together with its handler, because
        /// GameEventManager.UnsubscribeEvent needs both to remove the registration.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct RegisterInfo
        {
            #region Propertys

            /// <summary>
            /// 处理器
            /// </summary>
            public GameEventSource.EventHandlerDelegate Handler { get; private set; }
            /// <summary>
            /// 事件类型
            /// </summary>
            public GameEvents EventType { get; private set; }
            
            #endregion

            #region Constructor

            public RegisterInfo(GameEvents type, GameEventSource.EventHandlerDelegate handler)
            {
                EventType = type;
                Handler = handler;
            }
            
            #endregion
        }

        #endregion

        #region Fields

        /// <summary>
        /// 注册的事件信息
        /// </summary>
        private List<RegisterInfo> _registerInfos;
        
        #endregion

        #region Methods

        protected ClientSubAchievement() : base()
        {
        }

        /// <summary>
        /// 同步完成度
        /// </summary>
        public override void SyncCurrent()
        {
        }

        /// <summary>
        /// 订阅
        /// </summary>
        public override void Subscribe()
        {
        }

        /// <summary>
        /// 取消订阅
        /// </summary>
        public override void Unsubscribe()
        {
            _UnsubscribeEvents();
        }

        /// <summary>
        /// 是否完成
        /// </summary>
        public override bool IsCompleted => true;

        /// <summary>
        /// The defaults give a plain flag-style tracker a one-step goal. Counting subclasses
        /// override Total and Current to show real progress.
        /// </summary>
        public virtual int Total
        {
            get { return 1; }
        }

        public virtual int Current
        {
            get { return 0; }
        }

        /// <summary>
        /// 子类通过调用此方法相应事件
        /// </summary>
        /// <param name="evt"></param>
        /// <param name="handler"></param>
        protected void _SubscribeEvent(GameEvents evt, GameEventSource.EventHandlerDelegate handler)
        {
            // A null handler is ignored. Nothing is subscribed or recorded.
            if (null == handler)
            {
                return;
            }
            
            // The list is created on first use, so trackers that never subscribe never allocate
            // it.
            if (null == _registerInfos)
            {
                _registerInfos = new List<RegisterInfo>();
            }
            // The subscription is recorded right after it is made. Calling this twice with the
            // same pair subscribes twice and records two entries, and each is unsubscribed later.
            GameEventManager.Instance.SubscribeEvent(evt, handler);
            RegisterInfo regInfo = new RegisterInfo(evt, handler);
            _registerInfos.Add(regInfo);
        }

        /// <summary>
        /// 取消订阅事件
        /// </summary>
        private void _UnsubscribeEvents()
        {
            // Nothing happens when no subscription was ever recorded.
            if (null != _registerInfos && _registerInfos.Count > 0)
            {
                int count = _registerInfos.Count;
                for (int index = 0; index < count; ++index)
                {
                    RegisterInfo regInfo = _registerInfos[index];
                    GameEventManager.Instance.UnsubscribeEvent(regInfo.EventType, regInfo.Handler);
                }
                // Clearing the records means a later Subscribe and Unsubscribe cycle does not try
                // to remove handlers that are already gone.
                _registerInfos.Clear();
            }
        }
        
        #endregion
    }
}
