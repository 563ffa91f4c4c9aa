/*
 * First storyboard state: pushes screen effects on entry and, on its first tick, moves to the fade
 * load path or the immediate load path depending on the template's fade-before setting. Leaving it
 * may pause the fight and hides other objects, both only if the storyboard already has an
 * animation camera.
 */
using UnityEngine;

namespace Anim
{
    public class InitState : IStoryBoardState
    {
        private StoryBoard _storyBoard;

        public InitState(StoryBoard stroyBoard)
        {
            _storyBoard = stroyBoard;
        }

        public StoryBoardStateEnum GetStateEnum()
        {
            return StoryBoardStateEnum.Init;
        }

        public void OnEnter()
        {
            AnimManager.Instance.API.ScreenEffectPushAll();
        }

        public void OnExit()
        {
            if (_storyBoard.animCamera != null)
            {
                // Fight pause and anim audio apply only when the template asks for it and the
                // context ticks as AnimTicking.
                if (_storyBoard.Template.pause_fight && _storyBoard.Context.TickType == AnimTickType.AnimTicking)
                {
                    AnimManager.Instance.API.PauseFight();
                    AnimManager.Instance.API.SetAnimAudio(true, _storyBoard.Template.setAudioflag);
                }
                AnimManager.Instance.API.HideOthers(true, _storyBoard.Template.hideOthersflag);
            }
        }

        // 每一帧tick
        public void Tick(float deltaTime)
        {
            if (_storyBoard.Template.enable_screen_fade_before_anim)
            {
                _SetState(StoryBoardStateEnum.BeginFade);
            }
            else
            {
                _SetState(StoryBoardStateEnum.ImmediateLoad);
            }
        }

        private void _SetState(StoryBoardStateEnum state)
        {
            _storyBoard.SetState(state);
        }
    }
}
