/*
 * State that starts a screen fade-out and, once the fade reports done, moves the storyboard on to
 * InFadeLoad.
 */
using Anim;
using UnityEngine;

namespace Anim
{
    /// <summary>
    /// 进入阶段
    /// </summary>
    public class BeginFadeState : IStoryBoardState
    {
        private StoryBoard _storyBoard;

        public BeginFadeState(StoryBoard stroyBoard)
        {
            _storyBoard = stroyBoard;
        }
        
        public StoryBoardStateEnum GetStateEnum()
        {
            return StoryBoardStateEnum.BeginFade;
        }

        public void OnEnter()
        {
            // The flag is reset before the request, so a callback that fires during ScreenFadeOut
            // still counts. The state change waits for the next Tick instead of happening inside
            // the callback.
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
                _SetState(StoryBoardStateEnum.InFadeLoad);
            }
        }
        
        private void _SetState(StoryBoardStateEnum state)
        {
            _storyBoard.SetState(state);
        }
        
        private bool _fadeDone;
    }
}
