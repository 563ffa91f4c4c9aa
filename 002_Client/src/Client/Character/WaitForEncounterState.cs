/*
 * Keeps a character visible but unaffected by skills, with its weapon hidden, while it waits to be
 * revived. Each tick tries the born action until it plays once, and only a Revive event leaves,
 * restoring the weapon on exit.
 */
using Unique;


namespace Client.Character
{
    public class WaitForEncounterState : FSMState
    {
        /// <summary>
        /// Set once PlayNormalAction succeeds and never reset here, so the born action starts at
        /// most once per state instance.
        /// </summary>
        private bool _actionPlayed = false;

        public WaitForEncounterState(Character content) : base(content, FSMStateType.WaitForEncounter)
        {
        }

        protected override void _OnEnter(global::Unique.FSM.Event e, global::Unique.FSM.FiniteStateMachine<global::Client.Character.Character>.State lastState)
        {
            Content.ReceiveSkillEffect = false;

            Content.ModelVisible = true;
            // Alpha is forced to 1 so the character is fully opaque whatever state it came from.
            Content.ModelAlpha = 1f;
            Content.Camp = Content.Camp;
        }

        protected override void _OnExit(global::Unique.FSM.Event e, global::Unique.FSM.FiniteStateMachine<global::Client.Character.Character>.State nextState)
        {
            Content.WeaponVisible = true;
        }

        protected override global::Unique.FSM.FiniteStateMachine<global::Client.Character.Character>.State _DoEvent(global::Unique.FSM.Event e)
        {
            FSMEventType eventType = (FSMEventType)e.ID;
            switch (eventType)
            {
                case FSMEventType.Revive: return new ReviveState(Content);
            }
            return this;
        }

        protected override global::Unique.FSM.FiniteStateMachine<global::Client.Character.Character>.State _DoTick(float deltaTime)
        {
            // Hidden again every tick, so anything that shows the weapon meanwhile is overridden
            // until exit.
            Content.WeaponVisible = false;

            if (!Content.IsPlayingAction(Content.GetCharacterData().BornAction, true))
            {
                Content.IsPlayingAction(Content.GetCharacterData().BornAction, true);
            }
            _TryPlayBornAction();

            return this;
        }

        private void _TryPlayBornAction()
        {
            // Waits until a model exists; an empty born action is never played, and the check
            // repeats every tick.
            if (!_actionPlayed && Content.HasModel())
            {
                string action = Content.GetCharacterData().BornAction;

                if (!string.IsNullOrEmpty(action))
                {
                    if (Content.PlayNormalAction(action, 0.0f))
                    {
                        _actionPlayed = true;
                    }
                }
            }
        }
    }
}
