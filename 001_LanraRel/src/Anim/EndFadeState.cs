/*
 * Closing state: fades the screen out, then on the first Tick after the fade reports done it
 * starts a fade-in and marks the storyboard Finished.
 */
using Anim;
using UnityEngine;

namespace Anim
{
    public class EndFadeState : IStoryBoardState
    {
        private StoryBoard _storyBoard;
        private bool _fadeDone;

        public EndFadeState(StoryBoard stroyBoard)
        {
            _storyBoard = stroyBoard;
        }
        public StoryBoardStateEnum GetStateEnum()
        {
            return StoryBoardStateEnum.EndFade;
        }

        public void OnEnter()
        {
            _fadeDone = false;

            AnimManager.Instance.API.ScreenFadeOut(_storyBoard.Template.screen_fade_before_anim, 0.3f, delegate
            {
                _fadeDone = true;
            });
        }

        public void OnExit()
        {
        }

        public void Tick(float deltaTime)
        {
            if (_fadeDone)
            {
                // The fade-in is requested without a callback, so Finished is entered right away
                // rather than after the fade-in ends.
                AnimManager.Instance.API.ScreenFadeIn(0.3f, null);
                _SetState(StoryBoardStateEnum.Finished);
            }
        }
        
        private void _SetState(StoryBoardStateEnum state)
        {
            _storyBoard.SetState(state);
        }
    }
}
