/*
 * Turns a multi-event listener into a condition that stays true once met. After build, a
 * MultiEventListener is created over the descriptor's events and op, and listening starts. If
 * Start reports failure, each evaluation tries it again. When the listener reports that all events
 * happened, the result stays true and the listener stops. Recycling destroys the listener and
 * clears both flags so the instance can be reused.
 */
using Unique;
using Metadata;

namespace Client
{
    public class ConditionMultiEventFired : Condition<MultiEventFiredDescriptor>
    {
        private bool _result = false;
        private MultiEventListener _listener;
        private bool _started = false;

        public ConditionMultiEventFired ()
        {
        }

        protected override void _OnBuildCompleted ()
        {
            _listener = new MultiEventListener (_descriptor.events, _descriptor.op, _state.Finder,
                                                _OnAllEventHappened, _OnSubjectDestroy);
            _TryStartListen ();
        }

        protected override bool _CalculateImpl ()
        {
            // Retrying here covers a Start that returned false at build time; once it succeeds,
            // _started stays true until recycle.
            _TryStartListen ();
            return _result;
        }

        public override void OnPreRecycle ()
        {
            _listener.Destroy ();
            _listener = null;
            _result = false;
            _started = false;
            base.OnPreRecycle ();
        }

        protected void _TryStartListen ()
        {
            if (!_started)
            {
                _started = _listener.Start ();
            }
        }

        protected bool _OnAllEventHappened ()
        {
            _result = true;
            _listener.Stop ();
            // 条件成立后取消注册
            return false;
        }

        protected bool _OnSubjectDestroy()
        {
            // A condition that is already satisfied stays true when the subject goes away.
            if (_result)
            {
                return true;
            }

            // With completeWhenError set, a destroyed subject completes the condition instead
            // of leaving it false.
            if (_descriptor.completeWhenError)
            {
                _result = true;
            }
            return true;
        }
    }
}
