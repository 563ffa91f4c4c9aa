/*
 * Terminal state: entering it makes the storyboard finish and clean up, then pops all screen
 * effects; Tick does nothing.
 */
using Anim;

namespace Anim
{
    public class FinishedState : IStoryBoardState
    {
        private StoryBoard _storyBoard;

        public FinishedState(StoryBoard stroyBoard)
        {
            _storyBoard = stroyBoard;
        }

        public StoryBoardStateEnum GetStateEnum()
        {
            return StoryBoardStateEnum.Finished;
        }

        public void OnEnter()
        {
            _storyBoard.FinishAndClean();
            AnimManager.Instance.API.ScreenEffectPopAll();
        }

        public void OnExit()
        {
        }

        public void Tick(float deltaTime)
        {
        }
    }
}
