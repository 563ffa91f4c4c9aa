/*
 * Shared base for the preview phases. It holds the owning play object and the state type checked
 * by drag handling, and gives empty Enter, Tick, Exit and OnEvent defaults.
 */
namespace Client.UI.Window
{
    public class UIRoleCreatePlayPhaseBase
    {
        public UIRoleCreatePlay content;

        public UIRoleCreatePlayStateType state;
        public virtual void Enter()
        {

        }

        public virtual void Tick(float deltaTime)
        {

        }

        public virtual void Exit()
        {

        }

        public virtual void OnEvent(UIRoleCreatePlayEventType eventType)
        {

        }
    }
}
