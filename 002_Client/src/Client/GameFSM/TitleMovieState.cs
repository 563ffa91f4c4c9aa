/*
 * Plays the title movie prepared by TitleMovieLoadingState. On entry it fetches the already loaded
 * movie controller, and it moves to CheckCdkeyState when playback completes or when a
 * SwitchToAccountLogin event arrives. On exit it destroys the movie controller and unloads unused
 * assets.
 */
using Client.UI.Controller;
using Unique.FSM;
using Unique.UIEngine;
using Unique.Web;

namespace Client.GameFSM
{
    public class TitleMovieState : FSMState
    {
        private UIMovieController _movieController;

        public TitleMovieState(Game content)
            : base(content, FSMStateType.TitleMovie)
        {
        }

        protected override void _OnReset()
        {
        }

        protected override void _OnEnter(Event e, FiniteStateMachine<Game>.State lastState)
        {
            Content.InputLuaEnterStateEvent("TitleMovieState");

            // If no movie controller exists this stays null, and the state then leaves only
            // through a SwitchToAccountLogin event.
            _movieController = UIControllerManager.Instance.GetController<UIMovieController>();
        }

        protected override void _OnExit(Event e, FiniteStateMachine<Game>.State nextState)
        {
            UIControllerManager.Instance.DestroyController<UIMovieController>();
            Game.UnloadUnusedAssets();
        }

        protected override FiniteStateMachine<Game>.State _DoEvent(Event e)
        {
            switch ((FSMEventType)e.ID)
            {
                case FSMEventType.SwitchToAccountLogin:
                    {
                        // Leads to the same next state as a completed movie.
                        return new CheckCdkeyState(Content);
                    }
            }
            return this;
        }

        protected override FiniteStateMachine<Game>.State _DoTick(float deltaTime)
        {
            if (_movieController != null && _movieController.IsVideoPlayCompleted)
            {
                return new CheckCdkeyState(Content);
            }

            return this;
        }
    }
}
