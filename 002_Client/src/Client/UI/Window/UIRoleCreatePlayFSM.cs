/*
 * Holds the current phase of the preview character's playback, starting in phase 1, and passes
 * ticks and events to that phase.
 */
namespace Client.UI.Window
{
    public class UIRoleCreatePlayFSM
    {
        public UIRoleCreatePlayPhaseBase currentState;

        public UIRoleCreatePlay content;
    public UIRoleCreatePlayFSM(UIRoleCreatePlay content)
        {
            this.content = content;
            currentState = new UIRoleCreatePlayPhase1(content);
            currentState.Enter();
        }

        public void Tick(float deltaTime)
        {
            if(currentState != null)
            {
                currentState.Tick(deltaTime);
            }
        }

        public void Exchange(UIRoleCreatePlayPhaseBase newState)
        {
            // Exit runs on the old phase before the swap, so the old phase has finished before the
            // new phase's Enter runs.
            this.currentState.Exit();
            this.currentState = newState;
            this.currentState.Enter();
        }

        public void OnEvent(UIRoleCreatePlayEventType eventType)
        {
            this.currentState.OnEvent(eventType);
        }
    }
}
