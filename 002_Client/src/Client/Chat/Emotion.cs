/*
 * Plays a looping frame animation on one UI sprite, using a list of sprite names from an atlas and
 * a matching list of per-frame durations. Update loads the frame data and shows the first frame,
 * and Tick is then called each frame with elapsed time to move to the next sprite. Sprite changes
 * go through a display wrapper that reloads only when the atlas differs.
 */
using UnityEngine;
using System;
using Metadata;
using Unique.UIEngine;
using Unique;

namespace Client.Chat
{
    public class Emotion 
    {
        private string _atlasName;

        private UISpriteDisplay _spriteDisplay;

        private float _curTime;

        private int _curFrame;

        private float[] _intervals;

        private float _totalTime;

        private string[] _sprites;

        public Emotion(UISprite sprite)
        {
            _spriteDisplay = new UISpriteDisplay(sprite);         
        }

        public void Update(string atlas, string[] sprites, float[] intervals)
        {
            _atlasName = atlas;
            _intervals = intervals;
            _sprites = sprites;
            //计算时间
            for (int i = 0; i < intervals.Length; i++)
            {
                // _totalTime is added to here and is not reset to zero in this method.
                _totalTime += intervals[i];
            }
            _curTime = 0;            
            _curFrame = 0;
            _ChangeSprite(sprites[0]);                        
        }

        public void Tick(float dt)
        {
            _curTime += dt;
            // Wraps elapsed time into one loop length, so a large dt cannot build up beyond a full
            // cycle.
            _curTime -= (float)Math.Floor(_curTime/_totalTime) * _totalTime;
            // At most one frame step per call. With intervals {0.1, 0.2}, _curTime 0.05 and dt
            // 0.1, time becomes 0.15, which is at least 0.1, so it drops to 0.05 and frame 1 is
            // shown.
            if (_curTime >= _intervals[_curFrame])
            {
                _curTime -= _intervals[_curFrame];
                _curFrame = _curFrame >= _intervals.Length - 1 ? 0 : _curFrame + 1;
                _ChangeSprite(_sprites[_curFrame]);
            }
        }

        private void _ChangeSprite(string spriteName)
        {
            // Only the sprite name changes when the atlas is already loaded; otherwise both atlas
            // and sprite are loaded.
            if (_spriteDisplay.GetAtlasName() == _atlasName)
            {
                _spriteDisplay.SetSpriteName(spriteName);
            }
            else
            {
                _spriteDisplay.LoadEx(_atlasName, spriteName);
            }
        }

        public UISprite GetSprite()
        {
            return _spriteDisplay.GetSprite();
        }

        public void Clear()
        {
            _spriteDisplay.Clear();
        }

    }
} // Chat namespace
