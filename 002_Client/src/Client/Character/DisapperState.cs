/*
 * Takes a character out of view. Entering hides the model, turns off collisions, clears x-ray and
 * unloads the camp indicator; exiting shows the model and turns collisions back on. Neither events
 * nor ticks leave this state.
 */
using UnityEngine;

namespace Client.Character
{
    public class DisapperState : FSMState
    {
        private DisapperState(Character content)
            : base(content, FSMStateType.Disapper)
        {

        }

        internal static FSMState Create(Character content)
        {
            return new DisapperState(content);
        }

        protected override void _OnReset()
        {

        }
        protected override void _OnEnter(Unique.FSM.Event e, Unique.FSM.FiniteStateMachine<Character>.State lastState)
        {
            Content.ModelVisible = false;
            Content.HitWithOthers = false;
            Content.ModelXRay = Color.clear;
            Content.UnloadCampIndicatorModel();
        }

        protected override void _OnExit(Unique.FSM.Event e, Unique.FSM.FiniteStateMachine<Character>.State nextState)
        {
            Content.ModelVisible = true;
            Content.HitWithOthers = true;
            // Assigning Camp to itself still runs its setter.
            Content.Camp = Content.Camp;
        }

        protected override Unique.FSM.FiniteStateMachine<Character>.State _DoEvent(Unique.FSM.Event e)
        {
            return this;
        }

        protected override Unique.FSM.FiniteStateMachine<Character>.State _DoTick(float deltaTime)
        {
            return this;
        }
    }
}
