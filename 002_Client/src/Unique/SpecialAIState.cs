/*
 * Marks a special AI state: on entry it tells the owning machine to wait for sync and to stop the
 * normal-layer machine, then runs the usual AIState entry.
 */
using Unique.FSM;

namespace Unique
{
    public class SpecialAIState : AIState
    {
        public SpecialAIState(AIContext content, AI_HFSM fsm)
            : base(content, fsm)
        {

        }

        protected override void _OnEnter(FSM.Event e, FSM.FiniteStateMachine<AIContext>.State lastState)
        {
            //进入了SpecialAI状态,发出Sync信号，暂停NormalAI状态
            _fsm.RaiseEvent(new SyncPointEvent { waitSync = true });
            //退出Normal状态机
            _fsm.RaiseEvent(new FiniteAIEvent(AIFSMLayer.NormalAI));
            base._OnEnter(e, lastState);
        }
    }
}
