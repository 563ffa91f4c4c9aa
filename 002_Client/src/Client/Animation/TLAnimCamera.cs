/*
 * Connects a Unity camera to the animation system so a storyboard can show it, drive screen
 * effects and shake it. Showing or hiding the camera swaps the MainCamera tag and active state
 * with the scene camera from SmartCamera. Effects are switched, tuned and read back through the
 * ScreenEffectManager singleton by string effect names, and Init and SetCameraEffectEnabled keep
 * the storyboard template's per-effect flags in step with it. Damping writes a shake offset
 * through DampingPosition, and the camera can be parented to a character bone until Finish or a
 * new attach releases it.
 */
using UnityEngine;
using Unique.Cameras;
using Anim;

namespace Client.Animation
{
    /// <summary>
    /// Serves as both the camera and the implementation object for the animation side; ID is fixed
    /// at 0.
    /// </summary>
    public class TLAnimCamera : Anim.IAnimCamera, Anim.IAnimImplement
    {
        //绑定的相机
        private readonly Camera _camera;

        //是否已经初始化
        private bool _inited;

        /// <summary>
        /// Stored by Init and may be null; SetCameraEffectEnabled reads its template through it,
        /// and Finish does not clear it.
        /// </summary>
        private StoryBoard storyBoard;
        /// <summary>
        /// Offset currently added to the camera's localPosition, kept so the DampingPosition setter
        /// can subtract exactly what it added before.
        /// </summary>
        private Vector3 _dampingPosition = Vector3.zero;

        /// <summary>
        /// Its z is 0, so Damping never moves the camera along z, whatever amplitude is passed.
        /// </summary>
        private readonly Vector3 DefaultAmplitude = new Vector3(1f, 1f, 0f);

        /// <summary>
        ///  绑定关系
        /// </summary>
        private AnimCharacter _attachCharacter;

        /// <summary>
        /// Visible tolerates a null camera, but UnityGameObject, the effect attach path and
        /// DampingPosition use it directly.
        /// </summary>
        public TLAnimCamera(Camera _camera)
        {
            this._camera = _camera;
        }

        public int ID
        {
            get { return 0; }
        }

        public bool Visible
        {
            // Reports false when no camera is bound, even if a value was set.
            get { return _camera != null && _camera.enabled; }
            // With a null camera the setter does nothing at all, so no tags or scene camera
            // change.
            set
            {
                if (_camera != null)
                {
                    _camera.enabled = value;
                    // Showing hands MainCamera to this camera and deactivates the scene camera;
                    // hiding reverses both, so only one of the two carries the tag at a time.
                    if (value)
                    {
                        Camera sceneCamera = SmartCamera.Instance.GetCamera();
                        // When SmartCamera has no camera, only this camera's tag and enabled state
                        // change.
                        if (null != sceneCamera)
                        {
                            // Unity's Camera.main looks cameras up by the MainCamera tag, so the
                            // scene camera is untagged before this one takes the tag.
                            sceneCamera.tag = "Untagged";
                            sceneCamera.gameObject.SetActive(false);
                        }
                        _camera.tag = "MainCamera";
                        // Apply is called after the tag swap in both branches.
                        ScreenEffectManager.Instance.Apply();
                    }
                    else
                    {
                        _camera.tag = "Untagged";
                        Camera sceneCamera = SmartCamera.Instance.GetCamera();
                        if (null != sceneCamera)
                        {
                            sceneCamera.tag = "MainCamera";
                            sceneCamera.gameObject.SetActive(true);
                        }
                        ScreenEffectManager.Instance.Apply();
                    }
                }
            }
        }

        public bool Inited
        {
            get { return _inited; }
        }

        public GameObject UnityGameObject
        {
            get { return _camera.gameObject; }
        }

        public Camera AnimCamera
        {
            get { return _camera; }
        }

        public void Init(StoryBoard storyBoard)
        {
            // Runs once; later calls do nothing until Finish clears the flag.
            if (!_inited)
            {
                // The flag is set before the null checks, so a null storyboard or template still
                // counts as initialised.
                _inited = true;

                this.storyBoard = storyBoard;
                if (null != storyBoard)
                {
                    AnimTemplate template = storyBoard.Context.Template;
                    if (null != template)
                    {
                        // A negative flag means unset and is resolved in place. Bloom, color
                        // correction and vignetting take the manager's current state, screen fade
                        // defaults on, and invert color and radial blur default off. For example,
                        // enable_bloom of -1 with Bloom already enabled becomes 1.
                        if (template.enable_bloom < 0)
                            template.enable_bloom = ScreenEffectManager.Instance.IsEffectEnabled("Bloom") ? 1 : 0;
                        if (template.enable_color_correction < 0)
                            template.enable_color_correction = ScreenEffectManager.Instance.IsEffectEnabled("ColorCorrection") ? 1 : 0;
                        if (template.enable_screen_fade < 0)
                            template.enable_screen_fade = 1;
                        if (template.enable_vignetting < 0)
                            template.enable_vignetting = ScreenEffectManager.Instance.IsEffectEnabled("Vignetting") ? 1 : 0;
                        if (template.enable_invert_color < 0)
                            template.enable_invert_color = 0;
                        if (template.enable_radial_blur < 0)
                            template.enable_radial_blur = 0;

                        // Any positive flag enables its effect and 0 disables it. The resolved
                        // values stay written in the shared template, so the next Init keeps them
                        // rather than rereading the manager.
                        ScreenEffectManager.Instance.EnableEffect("Bloom", template.enable_bloom > 0);
                        ScreenEffectManager.Instance.EnableEffect("ColorCorrection", template.enable_color_correction > 0);
                        ScreenEffectManager.Instance.EnableEffect("ScreenFade", template.enable_screen_fade > 0);
                        ScreenEffectManager.Instance.EnableEffect("Vignetting", template.enable_vignetting > 0);
                        ScreenEffectManager.Instance.EnableEffect("InvertColor", template.enable_invert_color > 0);
                        ScreenEffectManager.Instance.EnableEffect("RadialBlur", template.enable_radial_blur > 0);
                    }
                }
            }
        }

        /// <summary>
        /// 相机帧驱动
        /// </summary>
        /// <param name="deltaTime"></param>
        public void Tick(float deltaTime)
        {
        }

        /// <summary>
        /// 相机销毁
        /// </summary>
        public void Destroy()
        {
        }

        /// <summary>
        /// Clears the init flag so Init can run again, and releases any bone attachment; effect
        /// states, visibility and the damping offset are left as they are.
        /// </summary>
        public void Finish()
        {
            if (_inited)
            {
                _inited = false;
            }

            if (null != _attachCharacter)
            {
                DoDetachFromCharacter();
            }
        }

        /// <summary>
        /// Maps each effect curve type to the manager's effect name; any other curve type reports
        /// false.
        /// </summary>
        public bool IsCameraEffectEnabled(CurveType curveType)
        {
            switch (curveType)
            {
                case CurveType.Bloom:
                    return ScreenEffectManager.Instance.IsEffectEnabled("Bloom");

                case CurveType.ColorCorrection:
                    return ScreenEffectManager.Instance.IsEffectEnabled("ColorCorrection");

                case CurveType.ScreenFade:
                    return ScreenEffectManager.Instance.IsEffectEnabled("ScreenFade");

                case CurveType.Vignetting:
                    return ScreenEffectManager.Instance.IsEffectEnabled("Vignetting");

                case CurveType.InvertColor:
                    return ScreenEffectManager.Instance.IsEffectEnabled("InvertColor");

                case CurveType.RadialBlur:
                    return ScreenEffectManager.Instance.IsEffectEnabled("RadialBlur");

                default:
                    return false;
            }
        }

        /// <summary>
        /// Changes the manager first, then mirrors the choice into the template as 1 or 0 so a
        /// later Init keeps it. Without a storyboard only the manager changes; curve types outside
        /// the six effects are ignored.
        /// </summary>
        public void SetCameraEffectEnabled(CurveType curveType, bool enabled)
        {
            AnimTemplate template = null;
            if (storyBoard != null)
                template = storyBoard.Context.Template;
            switch (curveType)
            {
                case CurveType.Bloom:
                    ScreenEffectManager.Instance.EnableEffect("Bloom", enabled);
                    if (null != template)
                        template.enable_bloom = enabled ? 1 : 0;
                    break;

                case CurveType.ColorCorrection:
                    ScreenEffectManager.Instance.EnableEffect("ColorCorrection", enabled);
                    if (null != template)
                        template.enable_color_correction = enabled ? 1 : 0;
                    break;

                case CurveType.ScreenFade:
                    ScreenEffectManager.Instance.EnableEffect("ScreenFade", enabled);
                    if (null != template)
                        template.enable_screen_fade = enabled ? 1 : 0;
                    break;

                case CurveType.Vignetting:
                    ScreenEffectManager.Instance.EnableEffect("Vignetting", enabled);
                    if (null != template)
                        template.enable_vignetting = enabled ? 1 : 0;
                    break;

                case CurveType.InvertColor:
                    ScreenEffectManager.Instance.EnableEffect("InvertColor", enabled);
                    if (null != template)
                        template.enable_invert_color = enabled ? 1 : 0;
                    break;

                case CurveType.RadialBlur:
                    ScreenEffectManager.Instance.EnableEffect("RadialBlur", enabled);
                    if (null != template)
                        template.enable_radial_blur = enabled ? 1 : 0;
                    break;
            }
        }

        /// <summary>
        /// Pushes one frame of curve values into the manager. The param is cast with as, so a param
        /// of the wrong class for the curve type sets nothing.
        /// </summary>
        public void ApplyCameraEffectCurveProperty(CurveType mainCurveType, CameraEffectParam param)
        {
            switch (mainCurveType)
            {
                case CurveType.Bloom:
                    BloomEffectParam p_bloom = param as BloomEffectParam;
                    if (null != p_bloom)
                    {
                        ScreenEffectManager.Instance.SetEffectParam<float>("Bloom", "threshold", p_bloom.threshold);
                        ScreenEffectManager.Instance.SetEffectParam<float>("Bloom", "lowAngle", p_bloom.lowAngle);
                        ScreenEffectManager.Instance.SetEffectParam<float>("Bloom", "highAngle", p_bloom.highAngle);
                        ScreenEffectManager.Instance.SetEffectParam<float>("Bloom", "characterLightScale", p_bloom.characterLightScale);
                    }
                    break;
                case CurveType.ColorCorrection:
                    ColorCorrectionParam p_cc = param as ColorCorrectionParam;
                    if (null != p_cc)
                    {
                        ScreenEffectManager.Instance.SetEffectParam<Color>("ColorCorrection", "overlay", p_cc.overlay);
                        ScreenEffectManager.Instance.SetEffectParam<Color>("ColorCorrection", "grayscale", p_cc.grayscale);
                    }
                    break;

                case CurveType.ScreenFade:
                    ScreenFadeParam p_sf = param as ScreenFadeParam;
                    if (null != p_sf)
                    {
                        ScreenEffectManager.Instance.SetEffectParam<Color>("ScreenFade", "fadeColor", p_sf.fadeColor);
                    }
                    break;

                case CurveType.Vignetting:
                    VignettingParam p_v = param as VignettingParam;
                    if (null != p_v)
                    {
                        ScreenEffectManager.Instance.SetEffectParam<Color>("Vignetting", "color", p_v.color);
                        // The manager takes the center as one Vector2, built here from the
                        // separate x and y fields.
                        ScreenEffectManager.Instance.SetEffectParam<Vector2>("Vignetting", "center", new Vector2(p_v.centerX, p_v.centerY));
                        ScreenEffectManager.Instance.SetEffectParam<float>("Vignetting", "range", p_v.range);
                        ScreenEffectManager.Instance.SetEffectParam<float>("Vignetting", "sharpness", p_v.sharpness);
                    }
                    break;

                case CurveType.InvertColor:
                    InvertColorParam p_ic = param as InvertColorParam;
                    if (null != p_ic)
                    {
                        ScreenEffectManager.Instance.SetEffectParam<Color>("InvertColor", "grayscale", p_ic.grayscale);
                    }
                    break;

                case CurveType.RadialBlur:
                    RadialBlurParam p_rb = param as RadialBlurParam;
                    if (null != p_rb)
                    {
                        // Point is sent as a float, while center is packed into a Vector2 like the
                        // vignetting center.
                        ScreenEffectManager.Instance.SetEffectParam<float>("RadialBlur", "point", p_rb.point);
                        ScreenEffectManager.Instance.SetEffectParam<Vector2>("RadialBlur", "center", new Vector2(p_rb.centerX, p_rb.centerY));
                        ScreenEffectManager.Instance.SetEffectParam<float>("RadialBlur", "range", p_rb.range);
                    }
                    break;
            }
        }

        /// <summary>
        /// Left empty, so no effect values are copied here.
        /// </summary>
        public void FillCameraEffectProperty(CurveType curveType, CameraEffectParam param)
        {
        }

        /// <summary>
        /// Fills the param from the manager's current values, the reverse of
        /// ApplyCameraEffectCurveProperty. Each branch calls PeekEffectParams for its effect before
        /// any GetEffectParam, and a param of the wrong class is left untouched.
        /// </summary>
        public void LoadCameraEffectDefaultValue(CurveType curveType, CameraEffectParam param)
        {
            switch (curveType)
            {
                case CurveType.Bloom:
                    BloomEffectParam p_bloom = param as BloomEffectParam;
                    if (null != p_bloom)
                    {
                        ScreenEffectManager.Instance.PeekEffectParams("Bloom");
                        ScreenEffectManager.Instance.GetEffectParam<float>("Bloom", "threshold", out p_bloom.threshold);
                        ScreenEffectManager.Instance.GetEffectParam<float>("Bloom", "lowAngle", out p_bloom.lowAngle);
                        ScreenEffectManager.Instance.GetEffectParam<float>("Bloom", "highAngle", out p_bloom.highAngle);
                        ScreenEffectManager.Instance.GetEffectParam<float>("Bloom", "characterLightScale", out p_bloom.characterLightScale);
                    }
                    break;
                case CurveType.ColorCorrection:
                    ColorCorrectionParam p_cc = param as ColorCorrectionParam;
                    if (null != p_cc)
                    {
                        ScreenEffectManager.Instance.PeekEffectParams("ColorCorrection");
                        ScreenEffectManager.Instance.GetEffectParam<Color>("ColorCorrection", "overlay", out p_cc.overlay);
                        ScreenEffectManager.Instance.GetEffectParam<Color>("ColorCorrection", "grayscale", out p_cc.grayscale);
                    }
                    break;

                case CurveType.ScreenFade:
                    // Nothing is read for screen fade, so the param keeps whatever fadeColor it
                    // already had.
                    break;

                case CurveType.Vignetting:
                    VignettingParam p_v = param as VignettingParam;
                    if (null != p_v)
                    {
                        ScreenEffectManager.Instance.PeekEffectParams("Vignetting");
                        ScreenEffectManager.Instance.GetEffectParam<Color>("Vignetting", "color", out p_v.color);
                        Vector2 center;
                        // The Vector2 center is read into a local first because it must be split
                        // into the param's separate centerX and centerY fields.
                        ScreenEffectManager.Instance.GetEffectParam<Vector2>("Vignetting", "center", out center);
                        p_v.centerX = center.x;
                        p_v.centerY = center.y;
                        ScreenEffectManager.Instance.GetEffectParam<float>("Vignetting", "range", out p_v.range);
                        ScreenEffectManager.Instance.GetEffectParam<float>("Vignetting", "sharpness", out p_v.sharpness);
                    }
                    break;

                case CurveType.InvertColor:
                    InvertColorParam p_ic = param as InvertColorParam;
                    if (null != p_ic)
                    {
                        ScreenEffectManager.Instance.PeekEffectParams("InvertColor");
                        ScreenEffectManager.Instance.GetEffectParam<Color>("InvertColor", "grayscale", out p_ic.grayscale);
                    }
                    break;

                case CurveType.RadialBlur:
                    RadialBlurParam p_rb = param as RadialBlurParam;
                    if (null != p_rb)
                    {
                        ScreenEffectManager.Instance.PeekEffectParams("RadialBlur");
                        ScreenEffectManager.Instance.GetEffectParam<float>("RadialBlur", "point", out p_rb.point);
                        Vector2 center;
                        ScreenEffectManager.Instance.GetEffectParam<Vector2>("RadialBlur", "center", out center);
                        p_rb.centerX = center.x;
                        p_rb.centerY = center.y;
                        ScreenEffectManager.Instance.GetEffectParam<float>("RadialBlur", "range", out p_rb.range);
                    }
                    break;
            }
        }

        /// <summary>
        /// Builds a shake offset from three sines with different multipliers so x and y do not move
        /// in lockstep. rate splits amplitude between x, scaled by 1 - rate, and y, scaled by rate,
        /// and z is always 0. With rate 0.25 and amplitude 2, x peaks at 1.5 and y at 0.5; with
        /// frequency 1 and time 0.05, y is sin(2) × 0.5, about 0.45.
        /// </summary>
        public void Damping(float frequency, float amplitude, float time, float rate)
        {
            Vector3 position = Vector3.zero;
            position.x = Mathf.Sin(time * frequency * 41.415f) * DefaultAmplitude.x * (1 - rate) * amplitude;
            position.y = Mathf.Sin(time * frequency * 40f) * DefaultAmplitude.y * (rate) * amplitude;
            position.z = Mathf.Sin(time * frequency * 38.785f) * DefaultAmplitude.z * amplitude;
            // Assigned through the property, not the field, so the previous offset is removed
            // before the new one is added.
            DampingPosition = position;
        }

        public void DoAttachToCharacter(AnimCharacter attachCharacter, string bone)
        {
            // Any current attachment is dropped first, which unparents the camera even if the new
            // attach then fails.
            if (null != _attachCharacter)
                DoDetachFromCharacter();
            // The character is only recorded when AttachResource reports success; a null character
            // just leaves the camera detached.
            if (null != attachCharacter && attachCharacter.AttachResource(UnityGameObject, bone))
            {
                _attachCharacter = attachCharacter;
            }
        }

        public void DoDetachFromCharacter()
        {
            // Unity's SetParent(null) keeps the world position by default, so the camera stays
            // where it was when released from the bone.
            if (UnityGameObject != null && UnityGameObject.transform != null)
            {
                UnityGameObject.transform.SetParent(null);
            }
            // Cleared whether or not the transform could be unparented.
            _attachCharacter = null;
        }

        public Vector3 DampingPosition
        {
            get { return _dampingPosition; }
            // Adds the offset to localPosition as a difference, so other changes to the position
            // are kept. For example, local (0, 1, 0) with an old offset (0.2, 0, 0) sits at (0.2,
            // 1, 0); setting (0, 0.3, 0) subtracts back to (0, 1, 0), then adds to (0, 1.3, 0).
            set
            {
                _camera.transform.localPosition -= _dampingPosition;
                _dampingPosition = value;
                _camera.transform.localPosition += _dampingPosition;
            }
        }
    }
}
