/*
 * Runs the born phase. Each tick it requests the career's born action until the player reports it
 * playing. It then counts ticks and shows the model in sight on the second of them. Once the
 * action ends, it switches to standing.
 */
namespace Client.UI.Window
{
    public class UIRoleCreatePlayPhase2 : UIRoleCreatePlayPhaseBase
    {
        private int _count;
        private bool _startPlayAction;

        public UIRoleCreatePlayPhase2(UIRoleCreatePlay content)
        {
            this.content = content;
            this.state = UIRoleCreatePlayStateType.Moving;
        }

        public override void Enter()
        {
            content._SetModelVisible(false);
            content._SetPlayerPosition(false);
            _startPlayAction = false;
            _count = 0;
        }

        public override void Tick(float deltaTime)
        {
            if(_startPlayAction == false)
            {
                content._PlayBornAction();
                if(content._IsPlayingBornAction() == true)
                {
                    _startPlayAction = true;
                }
            }
            else
            {
                // Example: _count is 0 on the first tick after the action starts, so visibility
                // and position change on the second such tick.
                if(_count == 1)
                {//@防止驱动调用不一致导致的角色单帧出现在地面上
                    content._SetModelVisible(true);
                    content._SetPlayerPosition(true);
                }
                _count++;

                // If the born action ends before _count reaches 1, phase 3's Enter still shows and
                // places the model.
                if(content._IsPlayingBornAction() == false)
                {
                    content.Exchange(new UIRoleCreatePlayPhase3(content));
                }
            }

        }

        public override void Exit()
        {

        }

        public override void OnEvent(UIRoleCreatePlayEventType eventType)
        {
            switch (eventType)
            {
                case UIRoleCreatePlayEventType.ChangeCareer:
                content.Exchange(new UIRoleCreatePlayPhase1(content));
                break;

            case UIRoleCreatePlayEventType.ChangeGenderOrLook:
                content.Exchange(new UIRoleCreatePlayPhase3(content));
                break;

            }
        }
    }
}
