/*
 * Drives three camera-based screen effects through ScreenEffectManager, and Update must be called
 * every frame to advance them. The radial blur works only between Enable and Disable, and its
 * intensity follows how fast the camera moves on screen. The vignetting is always updated and
 * grows while the camera moves. The fade interpolates a colour over a set time.
 * GameScreenEffectManager is a lazily created singleton that owns one of each effect and forwards
 * calls to them.
 */
using UnityEngine;

namespace Client
{
    [Lua.Wrappable]
    public class GameScreenEffectManager
    {
        private static GameScreenEffectManager _instance = null;
        RoleCreateRadialBlur roleCreateRadialBlur;
        RoleMovingVignetting roleMovingVignetting;
        ScreenFade _screenFade;

        public GameScreenEffectManager()
        {
            roleCreateRadialBlur = new RoleCreateRadialBlur();
            roleMovingVignetting = new RoleMovingVignetting();
            _screenFade = new ScreenFade();
        }

        public static GameScreenEffectManager Instance
        {
            get
            {
                if (null == _instance)
                {
                    // Created on first access and reused after that.
                    _instance = new GameScreenEffectManager();
                }
                return _instance;
            }
        }

        /// <summary>
        /// The vignetting has no enable flag, so every Update writes its intensity.
        /// </summary>
        public void Update(float deltaTime)
        {
            roleCreateRadialBlur.Update(deltaTime);
            roleMovingVignetting.Update(deltaTime);
            _screenFade.Update(deltaTime);
        }

        public void EnableRoleCreateRadialBlur(bool enable)
        {
            if (enable)
                roleCreateRadialBlur.Enable();
            else
                roleCreateRadialBlur.Disable();
        }

        public void SetRoleMovingVignettingParam(float range, float maxScale)
        {
            roleMovingVignetting.SetParam(range, maxScale);
        }
		/// <summary>
		/// 场景开启淡入
		/// </summary>
		public void ScreenFadeIn(float time)
		{
			// Fades from transparent black to opaque black, so the screen ends fully covered.
			_screenFade.EnableSenceFade(new Color(0,0,0,0),new Color(0,0,0,1),time);
		}
		/// <summary>
		/// 场景开启淡出
		/// </summary>
		public void ScreenFadeOut(float time)
		{
			// The reverse of ScreenFadeIn: opaque black becomes transparent, revealing the scene.
			_screenFade.EnableSenceFade(new Color(0,0,0,1),new Color(0,0,0,0),time);
		}
		/// <summary>
		/// 场景淡入淡出
		/// </summary>
		public void EnableScreenFade(Color from,Color to,float time)
		{
			_screenFade.EnableSenceFade(from,to,time);
		}

		public void DisableScreenFade()
		{
			_screenFade.DisableSenceFade();
		}
		 /// <summary>
        /// 主动关闭黑色遮罩特效，并保持黑色遮罩效果
        /// </summary>
        public void DisableScreenFade(Color color)
        {
            _screenFade.DisableSenceFade(color);
        }
    }

    /// <summary>
    /// 动态模糊
    /// </summary>
    class RoleCreateRadialBlur
    {
        private bool _enabled;
        private Vector3 _previousPosition;
        private float _currentTime;
        private float _sampleTime;

        /// <summary>
        /// A second Enable is ignored. The params are pushed before they are changed so that the
        /// pop in Disable matches this push, and the intensity starts at 0.
        /// </summary>
        public void Enable()
        {
            if (_enabled)
                return;
            _enabled = true;
            _currentTime = 0;
            _sampleTime = 0;
            _previousPosition = Unique.Cameras.SmartCamera.Instance.GetPosition();
            ScreenEffectManager.Instance.PushEffectParams("RadialBlur");

            ScreenEffectManager.Instance.EnableEffect("RadialBlur",true);
            ScreenEffectManager.Instance.SetEffectParam("RadialBlur","intensity", 0f);
        }

        public void Disable()
        {
            if (!_enabled)
                return;
            ScreenEffectManager.Instance.PopEffectParams("RadialBlur");
            _enabled = false;
        }

        public void Update(float deltaTime)
        {
            if (!_enabled)
                return;
            _currentTime += deltaTime;
            // A sample is taken once more than 0.05 s has passed since the last one, and the speed
            // uses the real interval between samples.
            if (_sampleTime + 0.05f < _currentTime)
            {
                float interval = _currentTime - _sampleTime;
                _sampleTime = _currentTime;

                // Both points lie 0.2 units ahead of the camera along its current forward, one
                // from the previous position and one from the current position, and both are
                // projected with the current camera. Their viewport difference is the screen
                // motion since the last sample.
                Vector3 v1 = Unique.Cameras.SmartCamera.Instance.GetCamera().WorldToViewportPoint(_previousPosition +
                                    Unique.Cameras.SmartCamera.Instance.GetForward() * 0.2f);
                _previousPosition = Unique.Cameras.SmartCamera.Instance.GetPosition();
                Vector3 v2 = Unique.Cameras.SmartCamera.Instance.GetCamera().WorldToViewportPoint(_previousPosition +
                                    Unique.Cameras.SmartCamera.Instance.GetForward() * 0.2f);

                Vector2 v = new Vector2(v2.x, v2.y) - new Vector2(v1.x, v1.y);
                float mag = v.magnitude;
                float speed = mag / interval;
                // Example: a move of 0.01 viewport units over 0.06 s is a speed of about 166.7.
                // That gives (166.7 - 50) / 166.7 ≈ 0.7, times 5 is 3.5, clamped to 1, times 0.03
                // is an intensity of 0.03. A speed of 55 gives about 0.0136. Slower or tinier
                // motion sets the intensity to 0 with a rightward direction.
                if (mag > 0.001f && speed > 50f)
                {
                    // The direction is normalised before mag is reused for the intensity.
                    v /= mag;
                    mag = (speed - 50f) / speed;
                    mag *= 5f;
                    if (mag > 1)
                        mag = 1;
                    mag *= 0.03f;
                }
                else
                {
                    v = Vector2.right;
                    mag = 0;
                }

                ScreenEffectManager.Instance.SetEffectParam("RadialBlur", "position", v);
                ScreenEffectManager.Instance.SetEffectParam("RadialBlur", "intensity", mag);
            }
        }
    }

    /// <summary>
    /// Scales the vignetting intensity by how long the camera has been moving.
    /// </summary>
    class RoleMovingVignetting
    {
        Vector3 _previousPosition;
        float _range;
        float _maxScale;
        float _scale;

        public RoleMovingVignetting()
        {
            _previousPosition = Vector3.zero;
            _range = 0.2f;
            _maxScale = 2f;
            _scale = 1f;
        }

        public void SetParam(float range, float maxScale)
        {
            _range = range;
            _maxScale = maxScale;
        }

        public void Update(float deltaTime)
        {
            Vector3 currentPosition = Unique.Cameras.SmartCamera.Instance.GetPosition();
            // A zero previous position is treated as the first frame, so the first update sees no
            // movement; a camera that really sits at the origin is handled the same way.
            if (_previousPosition == Vector3.zero)
            {
                _previousPosition = currentPosition;
            }

            Vector3 v = currentPosition - _previousPosition;
            _previousPosition = currentPosition;

            float mag = v.magnitude;
            // The scale rises by 1 per second while the camera moves and falls by 1 per 1.5
            // seconds while it is still, and it is kept between 1 and _maxScale. With the defaults
            // (0.2, 2) the intensity ranges from 0.2 to 0.4, and half a second of movement from
            // rest gives a scale of 1.5 and an intensity of 0.3.
            if (mag > 0.001f)
            {
                _scale += deltaTime / 1f;
            }
            else
            {
                _scale -= deltaTime / 1.5f;
            }
            if (_scale < 1f)
            {
                _scale = 1f;
            }
            else if (_scale > _maxScale)
            {
                _scale = _maxScale;
            }
            ScreenEffectManager.Instance.SetEffectParam("Vignetting", "intensity", _range * _scale);
        }
    }
    /// <summary>
    /// 画面淡入淡出
    /// </summary>
    public class ScreenFade
    {
        private bool _enable;
        private Color _from;
        private Color _to;
        private float _time;
        private float _lostTime;

        public void Update(float deltaTime)
        {
            if (_enable)
            {
                // On the last step the elapsed time is clamped to _time so the final colour is
                // exactly _to, and after that the fade stops updating.
                _lostTime += deltaTime;
                if (_lostTime >= _time)
                {
                    _lostTime = _time;
                    _enable = false;
                }
                // Example: with a time of 2 s, after 0.5 s the colour is a quarter of the way from
                // _from to _to.
                ScreenEffectManager.Instance.SetEffectParam("ScreenFade", "scenefade", Color.Lerp(_from, _to, _lostTime / _time));
            }
        }

        /// <summary>
        /// Restarts from the beginning even while a fade is running, and turns the effect on.
        /// </summary>
        public void EnableSenceFade(Color from, Color to, float time)
        {
            _enable = true;
            ScreenEffectManager.Instance.EnableEffect("ScreenFade",true);
            _from = from;
            _to = to;
            _time = time;
            _lostTime = 0;
        }

        public void DisableSenceFade()
        {
            _enable = false;
            ScreenEffectManager.Instance.EnableEffect("ScreenFade",false);
        }
        /// <summary>
        /// 主动关闭黑色遮罩特效，并保持黑色遮罩效果
        /// </summary>
        public void DisableSenceFade(Color color)
        {
            _enable = false;
            ScreenEffectManager.Instance.SetEffectParam("ScreenFade", "scenefade", color);
            ScreenEffectManager.Instance.EnableEffect("ScreenFade",false);
        }
    }
}
