/*
 * Loads resources behind a solid screen colour and waits until every character model is ready and
 * input characters walking to their start positions have stopped, or until three seconds pass. It
 * then holds a further tenth of a second before going to ready to play. OnEnter resets the flags
 * and starts the load, Tick drives both the waiting and the exit phase, and OnExit stores the game
 * camera and the loaded camera resource on the storyboard.
 */
using UnityEngine;

namespace Anim
{
    public class InFadeLoadState : IStoryBoardState
    {
        const float _TimeOut = 3.0f;
        const float _ExitTime = 0.1f;

        private StoryBoard _storyBoard;

        private bool _isLoaded = false;
        private float _time = 0.0f;
        private bool _exiting = false;

        public InFadeLoadState(StoryBoard stroyBoard)
        {
            _storyBoard = stroyBoard;
        }

        public StoryBoardStateEnum GetStateEnum()
        {
            return StoryBoardStateEnum.InFadeLoad;
        }

        public void OnEnter()
        {
            _time = 0.0f;
            _exiting = false;
            _isLoaded = false;
            _storyBoard.Context.LoadResources(_storyBoard, () =>
            {
                _isLoaded = true;
            });
        }

        public void OnExit()
        {
            _storyBoard.gameCamera = AnimManager.Instance.GameCamera;
			_storyBoard.animCamera = _storyBoard.Context.GetResourceOfType(AnimUnitType.AnimUnitCamera) as AnimCamera;
        }

        public void Tick(float deltaTime)
        {
            // The fade colour is reapplied on every tick, including during the short exit hold.
            AnimManager.Instance.API.SetScreenColor(true, _storyBoard.Template.screen_fade_before_anim);
            _time += deltaTime;
            if (_exiting)
            {
                if (_time > _ExitTime)
                {
                    _SetState(StoryBoardStateEnum.ReadyToPlay);
                }
                return;
            }

            if (_isLoaded)
            {
                bool startupAnimEnd = true;
                foreach (AnimResource resource in _storyBoard.Context.Resources)
                {
                    if (resource is AnimCharacter)
                    {
                        AnimUnit unit = _storyBoard.Context.FindUnitWithGuid(resource.GUID);
                        IAnimCharacter implement = (resource as AnimCharacter).GetImplement();
                        // Model readiness is checked for every character but the walking check
                        // only for input ones; a character with no implement does not block on
                        // readiness.
                        if ((implement != null && !implement.IsModelReady) || (resource.Input && unit != null && unit.move_to_start && (resource as AnimCharacter).Moving))
                        {
                            startupAnimEnd = false;
                            break;
                        }
                    }
                }
                if (startupAnimEnd)
                {
                    _SetExting();
                    return;
                }
            }

            if (_time > _TimeOut)
            {
                _SetExting();
                return;
            }
        }

        /// <summary>
        /// Restarting the timer makes the 0.1 s exit hold count from the moment readiness or the
        /// timeout was reached.
        /// </summary>
        private void _SetExting()
        {
            _exiting = true;
            _time = 0.0f;
        }

        private void _SetState(StoryBoardStateEnum state)
        {
            _storyBoard.SetState(state);
        }
    }
}
