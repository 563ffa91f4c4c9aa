/*
 * Loads the storyboard's resources without a screen fade. It then waits up to one second for input
 * characters that must walk to their start positions to stop moving. OnEnter resets the flags and
 * starts the load, whose callback marks completion, and Tick polls that flag. OnExit copies the
 * game camera and the loaded camera resource onto the storyboard. The next state is a camera
 * transition when the template sets time before the animation, otherwise ready to play.
 */
using UnityEngine;

namespace Anim
{
    public class ImmediateLoadState : IStoryBoardState
    {
        const float _TimeOut = 1.0f;

        private StoryBoard _storyBoard;
        private bool _isLoaded = false;
        private float _time = 0.0f;

        public ImmediateLoadState(StoryBoard stroyBoard)
        {
            _storyBoard = stroyBoard;
        }

        public StoryBoardStateEnum GetStateEnum()
        {
            return StoryBoardStateEnum.ImmediateLoad;
        }

        public void OnEnter()
        {
            _time = 0.0f;
            // Reset before starting the load so that a callback run during LoadResources is not
            // undone.
            _isLoaded = false;
            _storyBoard.Context.LoadResources(_storyBoard, () =>
            {
                _isLoaded = true;
            });
            AnimManager.Instance.API.SetScreenColor(false, Color.white);
        }

        public void OnExit()
        {
            _storyBoard.gameCamera = AnimManager.Instance.GameCamera;
            _storyBoard.animCamera = _storyBoard.Context.GetResourceOfType(AnimUnitType.AnimUnitCamera) as AnimCamera;
        }

        public void Tick(float deltaTime)
        {
            if (_isLoaded)
            {
                bool startupAnimEnd = true;
                foreach (AnimResource resource in _storyBoard.Context.Resources)
                {
                    if (resource.Input && resource is AnimCharacter)
                    {
                        AnimUnit unit = _storyBoard.Context.FindUnitWithGuid(resource.GUID);
                        if (unit != null && unit.move_to_start && (resource as AnimCharacter).Moving)
                        {
                            startupAnimEnd = false;
                            break;
                        }
                    }
                }
                if (startupAnimEnd)
                {
                    _SetState();
                    return;
                }
            }
            
            // The timer only advances while waiting, and counts from OnEnter whether or not
            // loading has finished, so a slow load still moves on after one second.
            _time += deltaTime;
            if (_time > _TimeOut)
            {
                _SetState();
                return;
            }
        }

        private void _SetState()
        {
            if (_storyBoard.Template.camera_time_before > 0.0f)
            {
                _storyBoard.SetState(StoryBoardStateEnum.BeginCameraTransition);
            }
            else
            {
                _storyBoard.SetState(StoryBoardStateEnum.ReadyToPlay);
            }
        }
    }
}
