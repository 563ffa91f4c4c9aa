/*
 * Waits for the storyboard to report loaded, then starts playback from the context's start time;
 * leaving it fades the screen in over 0.3 seconds when a fade came before the animation.
 */
using UnityEngine;

namespace Anim
{
    public class ReadyToPlayState : IStoryBoardState
    {
        private StoryBoard _storyBoard;

        public ReadyToPlayState(StoryBoard stroyBoard)
        {
            _storyBoard = stroyBoard;
        }

        public StoryBoardStateEnum GetStateEnum()
        {
            return StoryBoardStateEnum.ReadyToPlay;
        }

        public void OnEnter()
        {
            
        }

        public void OnExit()
        {
            if (_storyBoard.Template.enable_screen_fade_before_anim)
            {
                AnimManager.Instance.API.ScreenFadeIn(0.3f, null);
            }
        }

        public void Tick(float deltaTime)
        {
            // Nothing here changes state, so Play is called again on each tick for as long as this
            // state stays current.
            if (_storyBoard.IsLoaded)
            {
                _storyBoard.Play(_storyBoard.Context, _storyBoard.Context.startTime);
            }
        }
    }
}
