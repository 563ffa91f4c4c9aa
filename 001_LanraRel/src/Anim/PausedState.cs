/*
 * Holds a storyboard still: every method is empty, so this state itself neither advances PlayTime
 * nor switches state.
 */
using UnityEngine;

namespace Anim
{
    public class PausedState : IStoryBoardState
    {
        private StoryBoard _storyBoard;

        public PausedState(StoryBoard stroyBoard)
        {
            _storyBoard = stroyBoard;
        }

        public StoryBoardStateEnum GetStateEnum()
        {
            return StoryBoardStateEnum.Paused;
        }

        public void OnEnter()
        {
            
        }

        public void OnExit()
        {
            
        }
        public void Tick(float deltaTime)
        {
            // do nothing
        }
    }
}
