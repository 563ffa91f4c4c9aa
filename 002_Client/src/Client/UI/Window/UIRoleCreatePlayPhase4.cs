/*
 * Runs the poke phase. After skipping two ticks, it requests the poke action until it is playing,
 * then returns to standing when the action ends. A career change goes back to phase 1, and a
 * gender or look change restarts this phase. Pokes are ignored here.
 */
namespace Client.UI.Window
{
    public class UIRoleCreatePlayPhase4 : UIRoleCreatePlayPhaseBase
    {
        private bool _startPlayAction;

        int _count;
        public UIRoleCreatePlayPhase4(UIRoleCreatePlay content)
        {
            this.content = content;
            this.state = UIRoleCreatePlayStateType.Poking;
        }

        public override void Enter()
        {
            _startPlayAction = false;
            _count = 0;
        }

        public override void Tick(float deltaTime)
        {
            _count++;
            // Example: ticks 1 and 2 return early, so the poke is first requested on the third
            // tick after Enter.
            if (_count <= 2)
                return;
            if (_startPlayAction == false)
            {
                content._PlayPockAction();
                if (content._IsPlayingPokeAction() == true)
                {
                    _startPlayAction = true;
                }
            }
            else
            {
                if(content._IsPlayingPokeAction() == false)
                {
                    content.Exchange(new UIRoleCreatePlayPhase3(content));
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
                    // Restarting resets the counter, so another two ticks pass before the poke
                    // plays.
                    content.Exchange(new UIRoleCreatePlayPhase4(content));
                    break;
            }
        }
    }
}
