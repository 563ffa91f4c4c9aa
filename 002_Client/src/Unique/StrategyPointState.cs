/*
 * Holds its place while a special state runs. SyncPointEvents set whether it must wait, and while
 * it waits every requested switch, including a self-transition, returns this state unchanged.
 * Entering right after a special-template state clears the wait and resets the normal layer. Its
 * exit hook is empty, so leaving it does not stop the stage unit's actions.
 */
using Unique.FSM;

namespace Unique
{
    public class StrategyPointState :  AIState
    {
        private bool _needWait;

        public StrategyPointState(AIContext content, AI_HFSM fsm) 
            : base(content, fsm)
        {

        }

        /// <summary>
        /// Only a non-null lastState is cast, and it must then be an AIState, since otherwise the
        /// cast gives null and reading AIStateTemplateType throws.
        /// </summary>
        protected override void _OnEnter(Event e, FiniteStateMachine<AIContext>.State lastState)
        {
            //发送Sync事件
            if (lastState != null && (lastState as AIState).AIStateTemplateType == Metadata.AIStateTemplateType.special)
            {
                _fsm.RaiseEvent(new SyncPointEvent { waitSync = false });
                _fsm.RaiseEvent(new ResetAIEvent(AIFSMLayer.NormalAI));
            }

            base._OnEnter(e, lastState);
        }

        protected override void _OnAIStateExit(Event e, FiniteStateMachine<AIContext>.State nextState)
        {
        }

        protected override FiniteStateMachine<AIContext>.State _DoEvent(Event e)
        {
            if (e is SyncPointEvent)
                _needWait = (e as SyncPointEvent).waitSync;

            return base._DoEvent(e);
        }

        protected override AIState _ChangeToState(int targetType)
        {
            if (_needWait)
                return this;
            return base._ChangeToState(targetType);
        }
    }
}
