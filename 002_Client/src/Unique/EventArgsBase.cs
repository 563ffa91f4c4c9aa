/*
 * Defines the pooled argument objects passed to event handlers. Each kind reports an event group
 * and an event type, which EventSource combines into the key it dispatches on. Action events use
 * their action type, editable events use their value's type, and system events use their stored
 * type. ModifyValue fills an instance after it comes from the pool, and OnPreRecycle clears it
 * before it goes back.
 */
using System;
using Metadata;

namespace Unique
{
    /// <summary>
    /// 事件的发射需要传递的参数<para/>
    /// 实现自此类的类都存在一个专门的对象池。
    /// </summary>
    public class ActionEventArgs : EventArgsBase
    {
        private int _actionType;
        public ActionEventArgs()
        {
        }

        public void ModifyValue(ObjectData source, int actionType)
        {
            ModifyValue(source);
            this._actionType = actionType;
        }

        public override void OnPreRecycle()
        {
            // Set to 0 before the base clears source, so a reused instance carries no old action
            // type.
            _actionType = 0;
            base.OnPreRecycle();
        }

        public override int eventType
        {
            get { return _actionType; }
        }

        public override int eventGroup
        {
            get { return EventGroup.ActionGroup; }
        }
    }

    /// <summary>
    /// 事件的发射需要传递的参数<para/>
    /// 实现自此类的类都存在一个专门的对象池。
    /// </summary>
    public class EditableEventArgs : EventArgsBase
    {
        private EditableEventValueBase _value;

        public EditableEventArgs()
        {
        }

        public void ModifyValue(ObjectData source, EditableEventValueBase value)
        {
            ModifyValue(source);
            this._value = value;
        }

        public override void OnPreRecycle()
        {
            _value = null;
            base.OnPreRecycle();
        }

        /// <summary>
        /// Valid only between ModifyValue and recycling: after OnPreRecycle, _value is null and
        /// this call, like eventType, throws NullReferenceException.
        /// </summary>
        public bool CheckExpect(EditableEventValueBase expect)
        {
            return _value.Equals(expect);
        }

        public override int eventType
        {
            get { return _value.eventType; }
        }

        public override int eventGroup
        {
            get { return EventGroup.DetailedActionGroup; }
        }
    }

    /// <summary>
    /// 事件的发射需要传递的参数。
    /// </summary>
    public abstract class EventArgsBase : EventArgs, IDisposable, IPoolItem
    {
        /// <summary>
        /// Set only through the protected ModifyValue, so only the subclasses' fill methods change
        /// it.
        /// </summary>
        public ObjectData source { get; private set; }
        public abstract int eventType { get; }
        public abstract int eventGroup { get; }

        protected EventArgsBase()
        {

        }

        protected void ModifyValue(ObjectData source)
        {
            this.source = source;
        }

        public void Dispose()
        {

        }

        public virtual void OnPreRecycle()
        {
            source = null;
        }
    }

    public class SystemEventArgs : EventArgsBase
    {
        private int _eventType;

        public SystemEventArgs()
        {
        }

        public void ModifyValue(ObjectData source, int eventType)
        {
            ModifyValue(source);
            this._eventType = eventType;
        }

        public override void OnPreRecycle()
        {
            base.OnPreRecycle();
        }

        public override int eventType
        {
            get { return _eventType; }
        }

        public override int eventGroup
        {
            get { return EventGroup.SystemGroup; }
        }
    }
}
