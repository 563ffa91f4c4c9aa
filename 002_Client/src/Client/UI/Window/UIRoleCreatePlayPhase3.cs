/*
 * Runs the standing phase. It shows the model in sight and requests the stand action each tick
 * until it is playing, then waits for an event. A career change restarts from phase 1, while a
 * gender or look change or a poke leads to the poke phase.
 */
namespace Client.UI.Window
{
    public class UIRoleCreatePlayPhase3 : UIRoleCreatePlayPhaseBase
    {
        private bool _startPlayAction;
        public UIRoleCreatePlayPhase3(UIRoleCreatePlay content)
        {
            this.content = content;
            this.state = UIRoleCreatePlayStateType.Standing;
        }

        public override void Enter()
        {
            _startPlayAction = false;
            content._SetModelVisible(true);
            content._SetPlayerPosition(true);
        }

        public override void Tick(float deltaTime)
        {
            if(_startPlayAction == false)
            {
                content._PlayStandAction();
                // Once the stand action is playing, the request stops, so the action is not
                // restarted on later ticks.
                if (this.content._IsPlayingStandAction() == true)
                {
                    _startPlayAction = true;
                }
            }
        }

        public override void Exit()
        {
            _startPlayAction = false;
        }

        public override void OnEvent(UIRoleCreatePlayEventType eventType)
        {
            switch (eventType)
            {
                case UIRoleCreatePlayEventType.ChangeCareer:
                    content.Exchange(new UIRoleCreatePlayPhase1(content));
                    break;

                case UIRoleCreatePlayEventType.ChangeGenderOrLook:
                    content.Exchange(new UIRoleCreatePlayPhase4(content));
                    break;
                case UIRoleCreatePlayEventType.Poke:
                    content.Exchange(new UIRoleCreatePlayPhase4(content));
                    break;

            }
        }
    }
}
