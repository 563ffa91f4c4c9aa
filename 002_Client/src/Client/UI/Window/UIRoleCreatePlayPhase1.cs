/*
 * Runs the waiting phase. It hides the model, moves it out of sight and moves the camera. It then
 * counts up to the career's player_start_time before switching to phase 2.
 */
namespace Client.UI.Window
{
    using Unique;

    public class UIRoleCreatePlayPhase1 : UIRoleCreatePlayPhaseBase
    {
        private Counter _counter;

        public UIRoleCreatePlayPhase1(UIRoleCreatePlay content)
        {
            _counter = new Counter(1f);

            this.content = content;
            this.state = UIRoleCreatePlayStateType.Waiting;
        }

        public override void Enter()
        {
            content._StopAllAction();
            content._SetModelVisible(false);
            content._SetPlayerPosition(false);
            content._SetCameraMove();
            _ResetCounter();

        }

        public override void Tick(float deltaTime)
        {
            // Time accumulates until the counter is exceeded, and the next tick after that swaps
            // to phase 2.
            if (_counter.IsNotExceed() == true)
            {
                _counter.Increase(deltaTime);
            }
            else
            {
                content.Exchange(new UIRoleCreatePlayPhase2(content));
            }
        }

        public override void Exit()
        {
            
        }

        public override void OnEvent(UIRoleCreatePlayEventType eventType)
        {
            switch (eventType)
            {
                // A new career restarts this phase, which reruns Enter and the wait.
                case UIRoleCreatePlayEventType.ChangeCareer:
                    content.Exchange(new UIRoleCreatePlayPhase1(content));
                    break;
            
                // A gender or look change skips the born action and goes straight to standing.
                case UIRoleCreatePlayEventType.ChangeGenderOrLook:
                    content.Exchange(new UIRoleCreatePlayPhase3(content));
                    break;

            }
        }

        private void _ResetCounter()
        {
            // The career's configured start time replaces the 1 given in the constructor.
            float time = content._GetStartTime();
            _counter.Redefine(time);
            _counter.Reset();
        }
    }
}
