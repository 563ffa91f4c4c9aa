/*
 * Keeps a single global current scene and drives the scene's lights, Unity fog, ambient colour,
 * camera background and screen effects. Creating or loading a scene first destroys any scene still
 * current, and destroying one also clears the navigation manager. Light settings arrive as
 * LightRenderMetadata and go down one of two paths: an immediate path writes them straight to the
 * lights and RenderSettings, while the smooth path only stores targets in _finalLightRender. On
 * the smooth path, Tick then moves the live values toward those targets frame by frame until the
 * blend factor passes 1. InitLightRender must create the three directional lights before Tick runs
 * a blend, because Tick reads them directly.
 */
using Metadata;
using Unique;
using System;
using UnityEngine;
using Unique.Cameras;
using Unique.Web;
using Client;
using Unique.Navigation;
namespace Unique.Scene
{
    /// <summary>
    /// Holds one full set of light, fog and screen-effect values; SceneManager keeps one copy as
    /// the blend target and one as scratch or previous-target storage.
    /// </summary>
    public struct TempLightRender
    {
        public TempLight CharacterLight;
        public TempLight WaterLight;
        public TempLight DynamicObjectLight;
        public TempFog FogRender;
        public TempScreenEffect ScreenEffectRender;
        /// <summary>
        /// Every part gets the fixed defaults of its own constructor; gate is only passed along.
        /// </summary>
        public TempLightRender(bool gate)
        {
            CharacterLight = new TempLight(gate);
            WaterLight = new TempLight(gate);
            DynamicObjectLight = new TempLight(gate);
            FogRender = new TempFog(gate);
            ScreenEffectRender = new TempScreenEffect(gate);
        }
    }
    /// <summary>
    /// Rotation, colour and intensity for one directional light, stored as plain values so they can
    /// be interpolated component by component.
    /// </summary>
    public struct TempLight
    {
        public Vector3 EularAngles;
        public Color LightColor;
        public float Intensity;
        /// <summary>
        /// Defaults are zero rotation, white and intensity 0.5.
        /// </summary>
        public TempLight(bool gate)
        {
            this.EularAngles = Vector3.zero;
            this.LightColor = Color.white;
            this.Intensity = 0.5f;
        }
    }
    /// <summary>
    /// Fog and ambient values in the same shape that RenderSettings uses.
    /// </summary>
    public struct TempFog
    {
        public bool Fog;
        public Color FogColor;
        /// <summary>
        /// Cast straight to UnityEngine.FogMode when applied, so it must hold a valid FogMode
        /// value.
        /// </summary>
        public int FogModeID;
        public float FogDensity;
        public float LinearFogStart;
        public float LinearFogEnd;
        public Color AmbientLight;
        public TempFog(bool gate)
        {
            this.Fog = true;
            this.FogColor = Color.white;
            this.FogModeID = 1;
            this.FogDensity = 0.035f;
            this.LinearFogStart = 15;
            this.LinearFogEnd = 30;
            this.AmbientLight = Color.white;
        }
    }
    /// <summary>
    /// Bloom, colour-correction and vignetting parameters that are sent by name to
    /// ScreenEffectManager.
    /// </summary>
    public struct TempScreenEffect
    {
        public bool Bloom;
        public float BloomThreshold;
        public float BloomLowAngle;
        public float BloomHighAngle;
        public float BloomCharacterLightScale;
        public bool ColorCorrection;
        public Color ColorCorrectionOverlay;
        public Color ColorCorrectionGrayscale;
        public bool Vignetting;
        public Color VignettingColor;
        public Vector2 VignettingCenter;
        public float VignettingRange;
        public float VignettingSharpness;
        public float VignettingRangeScale;
        /// <summary>
        /// Defaults leave all three effects disabled; the parameter values still get blended and
        /// sent even while an effect is off.
        /// </summary>
        public TempScreenEffect(bool gate)
        {
            this.Bloom = false;
            this.BloomThreshold = 1;
            this.BloomLowAngle = 0.1f;
            this.BloomHighAngle = 0.1f;
            this.BloomCharacterLightScale = 1;
            this.ColorCorrection = false;
            this.ColorCorrectionOverlay = new Color(0,0, 0, 0);
            this.ColorCorrectionGrayscale = new Color(0.3f, 0.59f, 0.11f, 0);
            this.Vignetting = false;
            this.VignettingColor = new Color(0, 0, 0, 0);
            this.VignettingCenter = new Vector2(0, 0);
            this.VignettingRange = 0.2f;
            this.VignettingSharpness = 1;
            this.VignettingRangeScale = 2;
        }
        
    }

    public class SceneManager : IDisposable
    {
        /// <summary>
        /// Eagerly created singleton; all scene and lighting state below is shared through it.
        /// </summary>
        public static readonly SceneManager Instance = new SceneManager();

        private bool _inited = false;
        /// <summary>
        /// True while a smooth blend is running; Tick does nothing while it is false.
        /// </summary>
        private bool _gate = false;
        /// <summary>
        /// Blend factor passed to Mathf.Lerp, which clamps it, so values above 1 act as 1.
        /// </summary>
        private float _lerpTime = 1;
        /// <summary>
        /// Duration in seconds for _lerpTime to grow from 0 to 1, because each Tick adds deltaTime
        /// / _smooth.
        /// </summary>
        private float _smooth = 0.1f;

        private Light _characterLight;
        private Light _waterLight;
        private Light _dynamicObjectLight;

        private Camera _cam;
        private MBHeightFog _mbHeightFog;

        /// <summary>
        /// Blend target written by the smooth path; its screen-effect part is also the target for
        /// the immediate path.
        /// </summary>
        TempLightRender _finalLightRender = new TempLightRender(true);
        /// <summary>
        /// Scratch values for lights and fog; its screen-effect part holds the previous target so
        /// screen effects blend from old target to new.
        /// </summary>
        private TempLightRender _tempLightRender = new TempLightRender(true);

        private DiscardSceneLevel _discardAllSceneEffect = DiscardSceneLevel.High;

        public Scene CurrentScene { get; set; }
		/// <summary>
		/// Setting this also pushes the value to the current scene; CreateScene copies it into each
		/// new scene.
		/// </summary>
		public DiscardSceneLevel DiscardAllSceneEffect { 
			get{ return _discardAllSceneEffect; }
			set { 
				_discardAllSceneEffect = value;
				if(CurrentScene!=null){
					CurrentScene.DiscardAllSceneEffect=_discardAllSceneEffect;
				}
			}
		}
        /// <summary>
        /// Returns a preloader in every case; when the template id is unknown it logs an error and
        /// returns an empty preloader with no scene created.
        /// </summary>
        public Unique.Web.WebNodePreloader CreateScene(int sceneDataId, Action<Scene> onSceneLoaded)
        {
            // Only one scene may be current, so a leftover scene is logged and destroyed before
            // the new one is built.
            if (CurrentScene != null)
            {
                Console.Error.WriteLine("current scene {0} is not null when try to create a new scene.", CurrentScene.ToString());
                this.DestroyScene();
            }

            Unique.Web.WebNodePreloader preloader = null;
            SceneDataTemplate template = MetadataManager.Instance.GetTemplate<SceneDataTemplate>(sceneDataId);
            if (template != null)
            {
                Scene scene = new Scene();
				scene.DiscardAllSceneEffect=DiscardAllSceneEffect;
                // CurrentScene is assigned before Load is called, so it already refers to the new
                // scene while the preloader is running.
                CurrentScene = scene;
                preloader = scene.Load(template, onSceneLoaded);
            }
            else
            {
                preloader = new Unique.Web.WebNodePreloader();
                Console.Error.WriteLine("failed to build Scene : no suchscene data " + sceneDataId);
            }
            return preloader;
        }

        /// <summary>
        /// Editor path: takes a template object directly and loads it with LoadForEditor, and
        /// CurrentScene is set only after that call returns.
        /// </summary>
        public Scene LoadScene(SceneDataTemplate template, Action<Scene> onSceneLoaded = null)
        {
            if (CurrentScene != null)
            {
                Console.Error.WriteLine("current scene {0} is not null when try to load a new scene.", CurrentScene.ToString());
                this.DestroyScene();
            }

            Scene scene = new Scene();
            scene.LoadForEditor(template, onSceneLoaded);
            CurrentScene = scene;
            return scene;
        }

        /// <summary>
        /// InitLightRender itself only fills references that are still null, so calling this more
        /// than once reuses the existing lights and camera.
        /// </summary>
        public void Init()
        {
            if (!_inited)
            {
                InitLightRender();
            }
        }

        /// <summary>
        /// Adds the MBHeightFog component once, on _cam if known or else on SmartCamera's camera;
        /// later calls only toggle enabled.
        /// </summary>
        public void SetHeightFog(bool enable)
        {
            if (_mbHeightFog == null)
            {
                if (_cam!=null)
                {
                    _mbHeightFog = _cam.gameObject.AddComponent<MBHeightFog>();
                }
                else
                {
                    _mbHeightFog = SmartCamera.Instance.GetCamera().gameObject.AddComponent<MBHeightFog>();
                }
            }
            if (_mbHeightFog != null)
            {
                _mbHeightFog.enabled = enable;
            }
        }

        /// <summary>
        /// Advances a smooth blend started by _SetLightRenderSmooth.
        /// </summary>
        public void Tick(float deltaTime)
        {
            if (_gate == false)
            {
                return;
            }

            // Each light is moved from its current live value toward the target by _lerpTime, not
            // from the value it had when the blend began. With t rising 0, 0.2, 0.4 and so on,
            // each step covers a growing share of the remaining distance, and t = 1 lands exactly
            // on the target.
            _TickLight(ref _characterLight, ref _finalLightRender.CharacterLight, ref _tempLightRender.CharacterLight, _lerpTime);
            _TickLight(ref _waterLight, ref _finalLightRender.WaterLight, ref _tempLightRender.WaterLight, _lerpTime);
            _TickLight(ref _dynamicObjectLight, ref _finalLightRender.DynamicObjectLight, ref _tempLightRender.DynamicObjectLight, _lerpTime);

            _TickFog(_lerpTime);

            _TickScreenEffect(_lerpTime);

            // The check comes before the increment, so the tick after _lerpTime passes 1 still
            // applies once with a clamped t of 1 before the blend stops. Example with smooth 0.5
            // and deltaTime 0.1: ticks apply t = 0, 0.2, 0.4, 0.6, 0.8, 1.0 and then 1.2, and the
            // gate closes on that last tick.
            if (_lerpTime > 1)
            {
                _gate = false;
            }

            _lerpTime += deltaTime / _smooth;
        }

        /// <summary>
        /// Does nothing when no scene is current; otherwise it destroys the scene and clears
        /// navigation data together.
        /// </summary>
        public void DestroyScene()
        {
            if (CurrentScene != null)
            {
                CurrentScene.Destroy();
                CurrentScene = null;
                NavigationManager.Instance.ClearScene();
            }
        }

        /// <summary>
        /// Destroys the three light GameObjects and nulls the fields so a later InitLightRender
        /// recreates them; _cam and the height-fog component are kept.
        /// </summary>
        public void Dispose()
        {
            if (_characterLight != null)
            {
                // The second argument true lets DestroyImmediate remove the object even if it is
                // an asset.
                UnityEngine.Object.DestroyImmediate(_characterLight.gameObject, true);
                _characterLight = null;
            }

            if (_dynamicObjectLight != null)
            {
                UnityEngine.Object.DestroyImmediate(_dynamicObjectLight.gameObject, true);
                _dynamicObjectLight = null;
            }

            if (_waterLight != null)
            {
                UnityEngine.Object.DestroyImmediate(_waterLight.gameObject, true);
                _waterLight = null;
            }
            DestroyScene();
        }

        /// <summary>
        /// Finds each light by GameObject name or creates it, then limits it to its own layers so
        /// the three lights do not light each other's objects.
        /// </summary>
        public void InitLightRender()
        {
            if (_characterLight == null)
            {
                _characterLight = _CreateOrFind<Light>("CharacterLight");
                if (_characterLight != null)
                {
                    string[] layers = { "Character", "Effect", "ActorShadow" , "Monster", "NPC"};
                    // Adding 1 sets bit 0, so the character light also affects layer 0 (Unity's
                    // Default layer) besides the listed layers.
                    int mask = LayerMask.GetMask(layers) + 1;
                    _characterLight.cullingMask = mask;
                    _characterLight.type = LightType.Directional;
                }
            }
            if (_dynamicObjectLight == null) 
            {
                _dynamicObjectLight = _CreateOrFind<Light>("PickupingLight");
                if (_dynamicObjectLight != null)
                {
                    string[] layers = { "Pickuping" };
                    int mask = LayerMask.GetMask(layers);
                    _dynamicObjectLight.cullingMask = mask;
                    _dynamicObjectLight.type = LightType.Directional;
                }
            }
            if (_waterLight == null)
            {
                _waterLight = _CreateOrFind<Light>("FusionWaterLight");
                if (_waterLight != null)
                {
                    // Single-layer mask built by shifting 1 by the Water layer index.
                    int mask = 1 << LayerMask.NameToLayer("Water");
                    _waterLight.cullingMask = mask;
                    _waterLight.type = LightType.Directional;
                }
            }
            if (_cam == null)
            {
                // Looks the camera up by GameObject name, not by the MainCamera tag that
                // Camera.main uses.
                GameObject mainCamera = GameObject.Find("MainCamera");
                if (mainCamera != null)
                {
                    _cam = mainCamera.GetComponent(typeof(Camera)) as Camera;
                }
            }
        }

        /// <summary>
        /// Ignored when no scene is current; the scene resolves index itself and is expected to
        /// come back through SetLightRender.
        /// </summary>
        public void ApplyLightRender(int index, float smooth = -1)
        {
            if (CurrentScene != null)
            {
                CurrentScene.ApplyLightRender(index, smooth);
            }
        }

        /// <summary>
        /// The default -1 and any smooth below 0.000001, including 0, apply at once; for example
        /// smooth 0.5 blends over about half a second of Tick time.
        /// </summary>
        public void SetLightRender(LightRenderMetadata lr, float smooth = -1)
        {
            if (smooth < 0.000001f)
            {
                _SetLightRenderImediate(lr);
            }
            else
            {
                _SetLightRenderSmooth(lr, smooth);
            }
        }

        public void SetFogEnable(bool enable)
        {
            RenderSettings.fog = enable;
        }
        /// <summary>
        /// Only records targets and restarts the blend at t = 0; nothing visible changes until Tick
        /// runs. A new call during a blend therefore starts again from whatever the live values are
        /// at that moment.
        /// </summary>
        private void _SetLightRenderSmooth(LightRenderMetadata lr, float smooth)
        {
            if (lr == null)
            {
                Console.Error.WriteLine("fail to set LightRender: LightRender is null");
                return;
            }
            _gate = true;
            _lerpTime = 0;
            _smooth = smooth;
            _finalLightRender.CharacterLight.EularAngles = lr.CharacterLightEularAngles;
            _finalLightRender.CharacterLight.LightColor = lr.CharacterLightColor;
            _finalLightRender.CharacterLight.Intensity = lr.CharacterLightIntensity;

            _finalLightRender.WaterLight.EularAngles = lr.WaterLightEularAngles;
            _finalLightRender.WaterLight.LightColor = lr.WaterLightColor;
            _finalLightRender.WaterLight.Intensity = lr.WaterLightIntensity;

            _finalLightRender.DynamicObjectLight.EularAngles = lr.DynamicObjectLightEularAngles;
            _finalLightRender.DynamicObjectLight.LightColor = lr.DynamicObjectLightColor;
            _finalLightRender.DynamicObjectLight.Intensity = lr.DynamicObjectLightIntensity;

            _finalLightRender.FogRender.Fog = lr.Fog;
            _finalLightRender.FogRender.FogColor = lr.FogColor;
            _finalLightRender.FogRender.FogModeID = lr.FogModeID;
            _finalLightRender.FogRender.FogDensity = lr.FogDensity;
            _finalLightRender.FogRender.LinearFogStart = lr.LinearFogStart;
            _finalLightRender.FogRender.LinearFogEnd = lr.LinearFogEnd;
            _finalLightRender.FogRender.AmbientLight = lr.AmbientLight;

            // Called last so the screen-effect target rotation happens once per new setting.
            _SetScreenEffectParam(lr);
        }

        /// <summary>
        /// Writes lights, fog and ambient colour directly; a null light is skipped, but fog and
        /// screen effects are still applied.
        /// </summary>
        private void _SetLightRenderImediate(LightRenderMetadata lr)
        {
            if (lr == null)
            {
                Console.Error.WriteLine("fail to set LightRender: LightRender is null");
                return;
            }
            // Stops any running blend, which would otherwise keep pulling the values back toward
            // its older targets on later ticks.
            _gate = false;
            if (_characterLight != null)
            {
                _characterLight.transform.eulerAngles = lr.CharacterLightEularAngles;
                _characterLight.color = lr.CharacterLightColor;
                _characterLight.intensity=lr.CharacterLightIntensity;
            }

            if (_waterLight != null)
            {
                _waterLight.transform.eulerAngles = lr.WaterLightEularAngles;
                _waterLight.color = lr.WaterLightColor;
                _waterLight.intensity=lr.WaterLightIntensity;
            }

            if (_dynamicObjectLight != null)
            {
                _dynamicObjectLight.transform.eulerAngles = lr.DynamicObjectLightEularAngles;
                _dynamicObjectLight.color = lr.DynamicObjectLightColor;
                _dynamicObjectLight.intensity = lr.DynamicObjectLightIntensity;
            }

            RenderSettings.fog = lr.Fog;
            RenderSettings.fogColor = lr.FogColor;
            // Same cast rule as TempFog.FogModeID: the id must be a valid FogMode value.
            RenderSettings.fogMode = (FogMode)lr.FogModeID;
            RenderSettings.fogDensity = lr.FogDensity;
            RenderSettings.fogStartDistance = lr.LinearFogStart;
            RenderSettings.fogEndDistance = lr.LinearFogEnd;
            RenderSettings.ambientLight = lr.AmbientLight;
            _SetCameraBackground(lr.FogColor);
            _SetScreenEffectParam(lr);
            // A factor of 1 makes every screen-effect Lerp return the new target, so the effects
            // switch at once.
            _TickScreenEffect(1);
        }
        
        /// <summary>
        /// Reads the live light, interpolates each angle and colour channel as a plain float,
        /// caches the result in templight and writes it back to the light. originlight must not be
        /// null.
        /// </summary>
        private void _TickLight(ref Light originlight, ref TempLight finallight, ref TempLight templight, float lerptime)
        {
            templight.EularAngles.x = Mathf.Lerp(originlight.transform.eulerAngles.x, finallight.EularAngles.x, lerptime);
            templight.EularAngles.y = Mathf.Lerp(originlight.transform.eulerAngles.y, finallight.EularAngles.y, lerptime);
            templight.EularAngles.z = Mathf.Lerp(originlight.transform.eulerAngles.z, finallight.EularAngles.z, lerptime);
            templight.LightColor.r = Mathf.Lerp(originlight.color.r, finallight.LightColor.r, lerptime);
            templight.LightColor.g = Mathf.Lerp(originlight.color.g, finallight.LightColor.g, lerptime);
            templight.LightColor.b = Mathf.Lerp(originlight.color.b, finallight.LightColor.b, lerptime);
            templight.LightColor.a = Mathf.Lerp(originlight.color.a, finallight.LightColor.a, lerptime);
            templight.Intensity = Mathf.Lerp(originlight.intensity, finallight.Intensity, lerptime);
            
            originlight.transform.eulerAngles = templight.EularAngles;
            originlight.color = templight.LightColor;
            originlight.intensity = templight.Intensity;
        }
        
        /// <summary>
        /// Fog on/off and fog mode switch to the target at once, while density, distances, fog
        /// colour and ambient colour are lerped from the current RenderSettings values.
        /// </summary>
        private void _TickFog(float lerptime)
        {
            RenderSettings.fog = _finalLightRender.FogRender.Fog;
            RenderSettings.fogMode = (FogMode)_finalLightRender.FogRender.FogModeID;
            RenderSettings.fogDensity = Mathf.Lerp(RenderSettings.fogDensity, _finalLightRender.FogRender.FogDensity, lerptime);
            RenderSettings.fogStartDistance = Mathf.Lerp(RenderSettings.fogStartDistance, _finalLightRender.FogRender.LinearFogStart, lerptime);
            RenderSettings.fogEndDistance = Mathf.Lerp(RenderSettings.fogEndDistance, _finalLightRender.FogRender.LinearFogEnd, lerptime);
            
            _tempLightRender.FogRender.FogColor.r = Mathf.Lerp(RenderSettings.fogColor.r, _finalLightRender.FogRender.FogColor.r, lerptime);
            _tempLightRender.FogRender.FogColor.g = Mathf.Lerp(RenderSettings.fogColor.g, _finalLightRender.FogRender.FogColor.g, lerptime);
            _tempLightRender.FogRender.FogColor.b = Mathf.Lerp(RenderSettings.fogColor.b, _finalLightRender.FogRender.FogColor.b, lerptime);
            _tempLightRender.FogRender.FogColor.a = Mathf.Lerp(RenderSettings.fogColor.a, _finalLightRender.FogRender.FogColor.a, lerptime);
            RenderSettings.fogColor = _tempLightRender.FogRender.FogColor;

            // The camera background follows the fog colour on every tick.
            _SetCameraBackground(_tempLightRender.FogRender.FogColor);

            _tempLightRender.FogRender.AmbientLight.r = Mathf.Lerp(RenderSettings.ambientLight.r, _finalLightRender.FogRender.AmbientLight.r, lerptime);
            _tempLightRender.FogRender.AmbientLight.g = Mathf.Lerp(RenderSettings.ambientLight.g, _finalLightRender.FogRender.AmbientLight.g, lerptime);
            _tempLightRender.FogRender.AmbientLight.b = Mathf.Lerp(RenderSettings.ambientLight.b, _finalLightRender.FogRender.AmbientLight.b, lerptime);
            _tempLightRender.FogRender.AmbientLight.a = Mathf.Lerp(RenderSettings.ambientLight.a, _finalLightRender.FogRender.AmbientLight.a, lerptime);
            RenderSettings.ambientLight = _tempLightRender.FogRender.AmbientLight;
        }

        /// <summary>
        /// Unlike lights and fog, screen effects are lerped from the previous target, stored in
        /// _tempLightRender, to the new target, so the result depends only on lerptime. Enable
        /// flags switch immediately, and every parameter is still sent while its effect is
        /// disabled.
        /// </summary>
        private void _TickScreenEffect(float lerptime)
        {
            ScreenEffectManager.Instance.EnableEffect("Bloom", _finalLightRender.ScreenEffectRender.Bloom);

            ScreenEffectManager.Instance.SetEffectParam<float>("Bloom", "threshold",
                Mathf.Lerp(_tempLightRender.ScreenEffectRender.BloomThreshold, _finalLightRender.ScreenEffectRender.BloomThreshold, lerptime));

            ScreenEffectManager.Instance.SetEffectParam<float>("Bloom", "bloom_low_angle",
                Mathf.Lerp(_tempLightRender.ScreenEffectRender.BloomLowAngle, _finalLightRender.ScreenEffectRender.BloomLowAngle, lerptime));

            ScreenEffectManager.Instance.SetEffectParam<float>("Bloom", "bloom_high_angle",
                Mathf.Lerp(_tempLightRender.ScreenEffectRender.BloomHighAngle, _finalLightRender.ScreenEffectRender.BloomHighAngle, lerptime));

            ScreenEffectManager.Instance.SetEffectParam<float>("Bloom", "bloom_character_light_scale",
                Mathf.Lerp(_tempLightRender.ScreenEffectRender.BloomCharacterLightScale, _finalLightRender.ScreenEffectRender.BloomCharacterLightScale, lerptime));


            ScreenEffectManager.Instance.EnableEffect("ColorCorrection", _finalLightRender.ScreenEffectRender.ColorCorrection);
            Color overlay = new Color();
            overlay.r = Mathf.Lerp(_tempLightRender.ScreenEffectRender.ColorCorrectionOverlay.r, _finalLightRender.ScreenEffectRender.ColorCorrectionOverlay.r, lerptime);
            overlay.g = Mathf.Lerp(_tempLightRender.ScreenEffectRender.ColorCorrectionOverlay.g, _finalLightRender.ScreenEffectRender.ColorCorrectionOverlay.g, lerptime);
            overlay.b = Mathf.Lerp(_tempLightRender.ScreenEffectRender.ColorCorrectionOverlay.b, _finalLightRender.ScreenEffectRender.ColorCorrectionOverlay.b, lerptime);
            overlay.a = Mathf.Lerp(_tempLightRender.ScreenEffectRender.ColorCorrectionOverlay.a, _finalLightRender.ScreenEffectRender.ColorCorrectionOverlay.a, lerptime);
            ScreenEffectManager.Instance.SetEffectParam<Color>("ColorCorrection", "overlayColor", overlay);
            Color grayScale = new Color();
            grayScale.r = Mathf.Lerp(_tempLightRender.ScreenEffectRender.ColorCorrectionGrayscale.r, _finalLightRender.ScreenEffectRender.ColorCorrectionGrayscale.r, lerptime);
            grayScale.g = Mathf.Lerp(_tempLightRender.ScreenEffectRender.ColorCorrectionGrayscale.g, _finalLightRender.ScreenEffectRender.ColorCorrectionGrayscale.g, lerptime);
            grayScale.b = Mathf.Lerp(_tempLightRender.ScreenEffectRender.ColorCorrectionGrayscale.b, _finalLightRender.ScreenEffectRender.ColorCorrectionGrayscale.b, lerptime);
            grayScale.a = Mathf.Lerp(_tempLightRender.ScreenEffectRender.ColorCorrectionGrayscale.a, _finalLightRender.ScreenEffectRender.ColorCorrectionGrayscale.a, lerptime);
            ScreenEffectManager.Instance.SetEffectParam<Color>("ColorCorrection", "grayScaleValue", grayScale);


            ScreenEffectManager.Instance.EnableEffect("Vignetting", _finalLightRender.ScreenEffectRender.Vignetting);
            Color centerColor = new Color();
            centerColor.r = Mathf.Lerp(_tempLightRender.ScreenEffectRender.VignettingColor.r, _finalLightRender.ScreenEffectRender.VignettingColor.r, lerptime);
            centerColor.g = Mathf.Lerp(_tempLightRender.ScreenEffectRender.VignettingColor.g, _finalLightRender.ScreenEffectRender.VignettingColor.g, lerptime);
            centerColor.b = Mathf.Lerp(_tempLightRender.ScreenEffectRender.VignettingColor.b, _finalLightRender.ScreenEffectRender.VignettingColor.b, lerptime);
            centerColor.a = Mathf.Lerp(_tempLightRender.ScreenEffectRender.VignettingColor.a, _finalLightRender.ScreenEffectRender.VignettingColor.a, lerptime);
            ScreenEffectManager.Instance.SetEffectParam<Color>("Vignetting", "vignette_color", centerColor);
            Vector2 center = new Vector2();
            center.x = Mathf.Lerp(_tempLightRender.ScreenEffectRender.VignettingCenter.x, _finalLightRender.ScreenEffectRender.VignettingCenter.x, lerptime);
            center.y= Mathf.Lerp(_tempLightRender.ScreenEffectRender.VignettingCenter.y, _finalLightRender.ScreenEffectRender.VignettingCenter.y, lerptime);
            ScreenEffectManager.Instance.SetEffectParam<Vector2>("Vignetting", "vignette_center", center);
            // The same blended range goes to both the vignetting effect and
            // GameScreenEffectManager, together with the blended range scale.
            float Range = Mathf.Lerp(_tempLightRender.ScreenEffectRender.VignettingRange, _finalLightRender.ScreenEffectRender.VignettingRange, lerptime);
            ScreenEffectManager.Instance.SetEffectParam<float>("Vignetting", "vignette_range", Range);
            ScreenEffectManager.Instance.SetEffectParam<float>("Vignetting", "vignette_sharpness",
                Mathf.Lerp(_tempLightRender.ScreenEffectRender.VignettingSharpness, _finalLightRender.ScreenEffectRender.VignettingSharpness, lerptime));
            float rangeScale = Mathf.Lerp(_tempLightRender.ScreenEffectRender.VignettingRangeScale, _finalLightRender.ScreenEffectRender.VignettingRangeScale, lerptime);
            GameScreenEffectManager.Instance.SetRoleMovingVignettingParam(Range, rangeScale);
        }

        /// <summary>
        /// Order of preference is Camera.main, then the camera found by name in InitLightRender,
        /// then SmartCamera.
        /// </summary>
        private void _SetCameraBackground(Color bgcolor)
        {
            if (UnityEngine.Camera.main != null)
            {
                UnityEngine.Camera.main.backgroundColor = bgcolor;
            }
            else if (_cam!=null)
            {
                _cam.backgroundColor = bgcolor;
            }
            else
            {
                SmartCamera.Instance.BackgroundColor = bgcolor;
            }
        }

        private void _SetScreenEffectParam(LightRenderMetadata lr)
        {
            // Copies the old target into _tempLightRender before overwriting it, which is what
            // makes _TickScreenEffect blend from old to new. If these two steps were swapped, both
            // would hold the new values and no blend would show.
            _tempLightRender.ScreenEffectRender = _finalLightRender.ScreenEffectRender;
            _finalLightRender.ScreenEffectRender.Bloom = lr.Bloom;
            _finalLightRender.ScreenEffectRender.BloomThreshold = lr.BloomThreshold;
            _finalLightRender.ScreenEffectRender.BloomLowAngle = lr.BloomLowAngle;
            _finalLightRender.ScreenEffectRender.BloomHighAngle = lr.BloomHighAngle;
            _finalLightRender.ScreenEffectRender.BloomCharacterLightScale = lr.BloomCharacterLightScale;
            _finalLightRender.ScreenEffectRender.ColorCorrection=lr.ColorCorrection;
            _finalLightRender.ScreenEffectRender.ColorCorrectionOverlay = lr.ColorCorrectionOverlay;
            _finalLightRender.ScreenEffectRender.ColorCorrectionGrayscale = lr.ColorCorrectionGrayscale;
            _finalLightRender.ScreenEffectRender.Vignetting = lr.Vignetting;
            _finalLightRender.ScreenEffectRender.VignettingColor = lr.VignettingColor;
            _finalLightRender.ScreenEffectRender.VignettingCenter = lr.VignettingCenter;
            _finalLightRender.ScreenEffectRender.VignettingRange = lr.VignettingRange;
            _finalLightRender.ScreenEffectRender.VignettingSharpness = lr.VignettingSharpness;
            _finalLightRender.ScreenEffectRender.VignettingRangeScale = lr.VignettingRangeScale;
        }

        /// <summary>
        /// Returns null for a null or empty name; otherwise it reuses an existing GameObject with
        /// that name and adds T only when it is missing.
        /// </summary>
        private T _CreateOrFind<T>(string name) where T : Component
        {
            T comp = null;
            if (string.IsNullOrEmpty(name))
            {
                return null;
            }
            GameObject go = GameObject.Find(name);
            if (go == null)
            {
                // A newly created object gets T added directly, since a fresh object cannot
                // already carry it.
                go = GameObjectCreator.New(name, "Effect");
                comp = go.AddComponent<T>();
            }
            else
            {
                comp = go.GetComponentEx(typeof(T)) as T;
                if (comp == null)
                {
                    comp = go.AddComponent<T>();
                }
            }
            return comp;
        }
    }
}
