/*
 * Plays a character's revive action for its length, or for ReviveTime when the length is not
 * positive, then rebuilds character data and returns to standing; every event is ignored
 * meanwhile.
 */
using UnityEngine;


namespace Client.Character
{
    public class ReviveState : FSMState
    {
        public ReviveState(Character content) : base(content, FSMStateType.Revive) { }

        protected override void _OnReset()
        {
            Content.LoadGFXAction(Content.GetCharacterData().ReviveAction, false);
            float actionLength = Content.GetActionLength(Content.GetCharacterData().ReviveAction, false);

            // With an action length of 1.5 the timer is 1.5; a length of 0 uses ReviveTime
            // instead.
            if (actionLength > 0)
                RedefineTimer(actionLength);
            else
                RedefineTimer(Content.ReviveTime);
        }

        protected override void _OnEnter(Unique.FSM.Event e, Unique.FSM.FiniteStateMachine<Character>.State lastState)
        {
            Content.ModelVisible = true;
            Content.PlayNormalAction(Content.GetCharacterData().ReviveAction, 0.2f);
        }

        protected override void _OnExit(Unique.FSM.Event e, Unique.FSM.FiniteStateMachine<Character>.State nextState)
        {

        }

        protected override Unique.FSM.FiniteStateMachine<Character>.State _DoEvent(Unique.FSM.Event e)
        {
            // No event, not even BeKilled, ends the revive early.
            return this;
        }

        protected override Unique.FSM.FiniteStateMachine<Character>.State _DoTick(float deltaTime)
        {
            // Once the timer ends, character data is rebuilt once and the character stands again.
            if (IsTimeOut())
            {
                Content.RebuildCharacterData(false);
                return FSM.Create(Content, FSMStateType.Stand);
            }

            return this;
        }
    }
}
