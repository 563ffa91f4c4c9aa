/*
 * Shows the CD key window while this state is active and hides it on exit, and moves the game on
 * to account login from its ticks.
 */
using Unique;
using Unique.FSM;
using Unique.UIEngine;
using UnityEngine;
using Client.UI.Controller;

namespace Client.GameFSM
{
    public class CheckCdkeyState : FSMState
    {
        private bool _firstChecked;

        public CheckCdkeyState(Game content)
            : base(content, FSMStateType.CheckCDKey)
        {
        }

        protected override void _OnEnter(global::Unique.FSM.Event e, FiniteStateMachine<Game>.State lastState)
        {
            // Reset on every entry, so each visit gets the unconditional first-tick transition.
            _firstChecked = false;
            UICdKeyController cct = UIControllerManager.Instance.GetController<UICdKeyController>();
            if (cct != null)
            {
                cct.setVisible(true);
            }
        }

        protected override void _OnExit(global::Unique.FSM.Event e, FiniteStateMachine<Game>.State nextState)
        {
            UIControllerManager.Instance.GetController<UICdKeyController>().setVisible(false);
        }

        protected override FiniteStateMachine<Game>.State _DoEvent(global::Unique.FSM.Event e)
        {
            return this;
        }

        protected override FiniteStateMachine<Game>.State _DoTick(float deltaTime)
        {
            // The first tick after entering always returns AccountLoginState; later ticks return
            // it only when MessageListenerManager reports an SDK, and otherwise the state stays.
            if (!_firstChecked)
            {
                _firstChecked = true;
                return new AccountLoginState(Content);
            }

            if (MessageListenerManager.Instance.HasSdk)
            {
                return new AccountLoginState(Content);
            }

            return this;
        }
    }
}
