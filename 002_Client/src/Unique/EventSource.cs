/*
 * Sends events for one object to subscribed handlers, keyed by event group and type. A key can be
 * used only if its bit is set in the support bitset for its group, except that system-group keys
 * always pass. The Destroy system event is also switched on at construction and fired on Dispose.
 * The wrappers that hold the handlers are created on first subscribe or fire. Each Fire method
 * takes a pooled args object, fills it with this source's ObjectData, dispatches it and recycles
 * it at once, so handlers should not keep the args after returning.
 */
using System;
using System.Collections.Generic;
using Metadata;

namespace Unique
{
    /// <summary>
    /// 事件来源 <para/>
    /// 事件监听者可以监听任意一种事件的发生<para/>
    /// </summary>
    public class EventSource : IDisposable
    {
        /// <summary>
        /// 来源对象的ObjectData
        /// </summary>
        private readonly ObjectData _eventSourceID;

        /// <summary>
        /// 能够触发的事件类型<para/>
        /// 如：<para/>
        /// _supportEvents[EventGroup.ActionGroup].SetBit(ActionType.ApproachTarget, true);<para/>
        /// 表明可以触发接近目标物体的自身行为。
        /// </summary>
        private readonly BigBit[] _supportEvents;

        private readonly Dictionary<EventKey, EventWrapper> _groupEvents;


        /// <summary>
        /// 添加静态映射
        /// </summary>
        /// <param name="eventSourceID">事件来源的ID</param>
        /// <param name="supportEvents">事件来源支持的事件类型</param>
        public EventSource(ObjectData eventSourceID, BigBit[] supportEvents)
        {
            _groupEvents = new Dictionary<EventKey, EventWrapper>(new EventKeyComparer());
            _eventSourceID = eventSourceID;
            _supportEvents = supportEvents;
            // The array must have a SystemGroup slot. It is stored without copying, so this writes
            // into the caller's supportEvents array.
            _supportEvents[EventGroup.SystemGroup].SetBit(EventType.SystemEvents.DefaultEvent_Destroy, true);
        }

        /// <summary>
        /// 释放时发出一个销毁事件，如果没有订阅者，函数返回。
        /// </summary>
        public void Dispose()
        {
            FireSystemEvent(EventType.SystemEvents.DefaultEvent_Destroy);
        }

        public void SubscribeEvent(EventKey eventType, EventHandlerDelegate handler)
        {
            // An unsupported key gives null, so subscribing to it is silently ignored.
            var wrapper = _GetEventWrapper(eventType);
            if (wrapper != null)
                wrapper.OnEvent += handler;
        }

        public void UnsubscribeEvent(EventKey eventType, EventHandlerDelegate handler)
        {
            EventWrapper wrapper = _GetEventWrapper(eventType);
            if (wrapper != null)
                wrapper.OnEvent -= handler;
        }

        #region Fire function
        public void FireEvent(EditableEventValueBase value)
        {
            var e = SmallObjectCachedFactory.Instance.Create<EditableEventArgs>();
            e.ModifyValue(_eventSourceID, value);
            _FireEvent(e);
            SmallObjectCachedFactory.Instance.Recycle(e);
        }

        public void FireEvent(int actionType)
        {
            var e = SmallObjectCachedFactory.Instance.Create<ActionEventArgs>();
            e.ModifyValue(_eventSourceID, actionType);
            _FireEvent(e);
            SmallObjectCachedFactory.Instance.Recycle(e);
        }

        public void FireSystemEvent(int eventType)
        {
            var e = SmallObjectCachedFactory.Instance.Create<SystemEventArgs>();
            e.ModifyValue(_eventSourceID, eventType);
            _FireEvent(e);
            SmallObjectCachedFactory.Instance.Recycle(e);
        }
        #endregion

        #region Tool Function
        /// <summary>
        /// 获取指定类型事件的事件包装器<para/>
        /// </summary>
        private EventWrapper _GetEventWrapper(EventKey eventType)
        {
            // For example, key (ActionGroup, 5) passes only if bit 5 of _supportEvents[2] is set,
            // while any SystemGroup key passes without a bit check.
            if (eventType.eventGroup != EventGroup.SystemGroup && !_supportEvents[eventType.eventGroup].GetBit(eventType.eventType))
                return null;
            
            // Firing also goes through here, so firing a supported key that has no subscribers
            // still leaves an empty wrapper behind.
            return _groupEvents.GetEx(eventType) ?? _groupEvents.AddEx(eventType, new EventWrapper());
        }

        public bool HasClient()
        {
            if (_groupEvents.Count == 0)
                return false;

            var iter = _groupEvents.GetEnumerator();
            while(iter.MoveNext())
            {
                var wrapper = iter.Current.Value;
                // Uses EventWrapper's operator true, so this is true only for a wrapper with at
                // least one handler.
                if (wrapper)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// 传递事件到接收者<para/>
        /// </summary>
        private void _FireEvent(EventArgsBase args)
        {
            EventKey key = new EventKey(args.eventGroup, args.eventType);
            EventWrapper wrapper = _GetEventWrapper(key);
            if (wrapper != null)
                wrapper.FireEvent(args);
        }

        /// <summary>
        /// 添加一个支持发送的事件类型
        /// </summary>
        /// <param name="eventType"></param>
        private void SetSupportEvent(EventKey eventType)
        {
            _supportEvents[eventType.eventGroup].SetBit(eventType.eventType, true);
        }
        #endregion

        #region Getter/Setter
        public ObjectData EventSourceID { get { return _eventSourceID; } }
        #endregion

        #region type
        /// <summary>
        /// 事件类型比较器
        /// </summary>
        private class EventKeyComparer : IEqualityComparer<EventKey>
        {
            public bool Equals(EventKey a, EventKey b)
            {
                return a.eventGroup == b.eventGroup && a.eventType == b.eventType;
            }
            public int GetHashCode(EventKey obj)
            {
                // ORs group and type, so (1,2) and (2,1) both hash to 3; such keys share a bucket
                // and Equals tells them apart.
                return obj.eventGroup | obj.eventType;
            }
        }

        private class EventWrapper
        {
            public EventWrapper()
            {

            }

            public event EventHandlerDelegate OnEvent;

            public void FireEvent(EventArgs args)
            {
                // operator true checks OnEvent for null, so firing with no handlers does nothing.
                if(this)
                    OnEvent(args);
            }

            public static bool operator true(EventWrapper This)
            {
                return This.OnEvent != null;
            }

            public static bool operator false(EventWrapper This)
            {
                return This.OnEvent == null;
            }
        }
        public delegate void EventHandlerDelegate(EventArgs args);
        #endregion
    }
}
