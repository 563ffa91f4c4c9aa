/*
 * Advances the storyboard's play time each tick and refreshes the animation. When the time passes
 * the template's span it chooses how playback ends: end camera transition, end fade or finished at
 * runtime, or an editor stop otherwise.
 */
using UnityEngine;

namespace Anim
{
    public class PlayingState : IStoryBoardState
    {
        private StoryBoard _storyBoard;

        public PlayingState(StoryBoard stroyBoard)
        {
            _storyBoard = stroyBoard;
        }

        public StoryBoardStateEnum GetStateEnum()
        {
            return StoryBoardStateEnum.Playing;
        }

        public void OnEnter()
        {
 
        }

        public void OnExit()
        {

        }

        public void Tick(float deltaTime)
        {
            _storyBoard.PlayTime += deltaTime;
            if (_storyBoard.IsInRuntime)
            {
                _storyBoard.UpdateAnimationRoot();
            }
            // Refresh runs before the end check, so the last frame is refreshed with PlayTime
            // possibly beyond time_span; the clamp below only affects later reads.
            _storyBoard.Refresh();
            if (_storyBoard.PlayTime > _storyBoard.Template.time_span)
            {
                _storyBoard.PlayTime = _storyBoard.Template.time_span;
                if (_storyBoard.IsInRuntime)
                {
                    // The camera transition takes priority over the fade; both need their template
                    // settings, and the transition also needs an anim camera.
                    if (_storyBoard.animCamera != null && _storyBoard.Template.camera_time_after > 0.0f)
                    {
                        _SetState(StoryBoardStateEnum.EndCameraTransition);
                    }
                    else if (_storyBoard.Template.enable_screen_fade_after_anim)
                    {
                        _SetState(StoryBoardStateEnum.EndFade);
                    }
                    else
                    {
                        _SetState(StoryBoardStateEnum.Finished);
                    }
                }
                else
                {
                    _storyBoard.StopByEditor();
                }
            }
        }

        private void _SetState(StoryBoardStateEnum state)
        {
            _storyBoard.SetState(state);
        }
    }
}
