/*
 * Creates and owns one orthographic NGUI camera per UI layer, parents them under a shared root
 * object, and registers this instance as the adapter's singleton in the static constructor. Init
 * must run first, because each new camera is parented to the root that Init creates. Init then
 * pre-creates the camera for UILayer_20. Windows switch their layers' cameras through
 * SetUICameraActivite, which keeps a count of requests per layer, so a camera is hidden only when
 * its count falls to zero. Cameras are created lazily on first demand and are not destroyed here.
 */
using System;
using System.Collections.Generic;
namespace Unique.UIEngine
{
    using NGUICameraManagerAdapter = global::NGUICameraManagerAdapter;
    using Lua;

    //相机管理类
    [Lua.Wrappable]
    public class UICameraManager : NGUICameraManagerAdapter
    {
        private static UICameraManager _instance = null;
        public static UICameraManager Instance { get { return _instance; } }

        /// <summary>
        /// Runs once when the type is first used. If another adapter instance was already
        /// registered, it logs an error but still replaces that instance with this one.
        /// </summary>
        static UICameraManager()
        {
            _instance = new UICameraManager();
            if (NGUICameraManagerAdapter.Instance != null)
            {
                Console.Error.WriteLine("Error!!! NGUICameraManagerAdapter was inited repeatedly !!!");
            }
            NGUICameraManagerAdapter.Instance = _instance;
        }
        private UICameraManager()
        {
            _activitedCount = new Dictionary<UILayer, int>();
            _uicameras = new Dictionary<UILayer, UnityEngine.Camera>(new UILayerComparer());
        }

        public override UnityEngine.Camera _GetUICamera(UILayer layer)
        {
            return GetUICamera(layer);
        }
        public override void _PlaySound(string audioName)
        {
            Unique.Audio.AudioEngine.Play2DSound(audioName);
        }

        /// <summary>
        /// Equality comparer for the camera map that compares layers with == and hashes them by
        /// their integer value.
        /// </summary>
        private class UILayerComparer : IEqualityComparer<UILayer>
        {
            public UILayerComparer()
            {
            }

            public bool Equals(UILayer a, UILayer b)
            {
                return a == b;
            }

            public int GetHashCode(UILayer obj)
            {
                return (int)obj;
            }
        }

        private bool _isInit = false;
        private UnityEngine.GameObject _uiCameraRoot = null;
        /// <summary>
        /// Count of outstanding show requests per layer. A layer has an entry here exactly when
        /// _uicameras has one, because both are always added together.
        /// </summary>
        private Dictionary<UILayer, int> _activitedCount;

        private readonly Dictionary<UILayer, UnityEngine.Camera> _uicameras;

        public void Init()
        {
            if (_uiCameraRoot == null)
            {
                _uiCameraRoot = UnityEngine.GameObjectCreator.New("UICameraManager_UICameraRoot", useGizmos:false);
            }

            Instance.PreActiviteUILay(UILayer.UILayer_20);

            _isInit = true;
        }

        /// <summary>
        /// Accepts a raw integer layer and ignores any value outside the open range between
        /// UILayer_Min and UILayer_Max, so both bounds themselves are rejected.
        /// </summary>
        public void PreActiviteUILay(int layer)
        {
            int layerstart = (int)UILayer.UILayer_Min;
            int layerend = (int)UILayer.UILayer_Max;
            if (layerstart < layer && layer < layerend)
            {
                PreActiviteUILay((UILayer)layer);
            }
        }

        public void PreActiviteUILay(UILayer layer)
        {
            // Pre-activation creates the camera already shown but with a count of zero. For
            // example: pre-activate the layer, a window shows (count 1), the window hides (count
            // 0), and the camera goes inactive even though it was pre-activated.
            if (!_uicameras.ContainsKey(layer))
            {
                var camera = _CreateUICamera(layer);
                _uicameras.Add(layer, camera);
                _activitedCount.Add(layer, 0);
		        _uicameras[layer].gameObject.SetActive(true);
            }
        }

        /// <summary>
        /// Walks every layer from UILayer_Min up to but excluding UILayer_Max and pre-creates a
        /// camera for each layer set in the mask.
        /// </summary>
        public void PreActiviteUILay(UILayerMask layerMask)
        {
            int layerstart = (int)UILayer.UILayer_Min;
            int layerend = (int)UILayer.UILayer_Max;
            for (int layer = layerstart; layer < layerend; layer++)
            {
                UILayer uilayer = (UILayer)layer;
                if (layerMask.CheckLayer(uilayer))
                {
                    PreActiviteUILay(uilayer);
                }
            }
        }

        /// <summary>
        /// Applies a show (activite true) or hide request to every layer in the window's mask. Each
        /// show adds one to a layer's count and each hide removes one, so shows and hides for a
        /// window should come in pairs.
        /// </summary>
        public void SetUICameraActivite(UIWindowBase window, bool activite)
        {
            int layerstart = (int)UILayer.UILayer_Min;
            int layerend = (int)UILayer.UILayer_Max;
            for (int layer = layerstart; layer < layerend; layer++)
            {
                UILayer uilayer = (UILayer)layer;
                if (window.Layer.CheckLayer(uilayer))
                {
                    if (activite)
                    {
                        _ActiviteUICamera(uilayer);
                    }
                    else
                    {
                        _InactiviteUICamera(uilayer);
                    }
                }
            }
        }

        /// <summary>
        /// Creates the camera with a count of 1 if it does not exist yet. Otherwise it increments
        /// the count and reactivates the GameObject if it was switched off.
        /// </summary>
        void _ActiviteUICamera(UILayer layer)
        {
            if (!_uicameras.ContainsKey(layer))
            {
                var camera = _CreateUICamera(layer);
                _uicameras.Add(layer, camera);
                _activitedCount.Add(layer, 1);
                camera.gameObject.SetActive(true);
            }
            else
            {
                _activitedCount[layer] += 1;
                if (_activitedCount[layer] > 0)
                {
                    if (!_uicameras[layer].gameObject.activeSelf)
                    {
                        _uicameras[layer].gameObject.SetActive(true);
                    }
                }
            }
        }

        /// <summary>
        /// Hiding a layer that has no camera does nothing. The count is clamped at zero, so surplus
        /// hide calls don't force a later show to be repeated before the camera appears.
        /// </summary>
        void _InactiviteUICamera(UILayer layer)
        {
            if (!_uicameras.ContainsKey(layer))
                return;

            int count = _activitedCount[layer] - 1;
            if (count <= 0)
            {
                count = 0;
            }
            _activitedCount[layer] = count;

            if (count == 0)
            {
                _uicameras[layer].gameObject.SetActive(false);
            }
        }


        /// <summary>
        /// Builds the camera GameObject inactive under the root; this needs Init first, or
        /// _uiCameraRoot is null. The Unity layer, culling mask and event receiver mask are all set
        /// to the layer's own bit, so each camera draws and raycasts only objects on that one
        /// layer.
        /// </summary>
        private UnityEngine.Camera _CreateUICamera(UILayer layer)
        {
            UnityEngine.GameObject cameraGO = UnityEngine.GameObjectCreator.New("UICamera" + layer, useGizmos:false);
            cameraGO.transform.parent = _uiCameraRoot.transform;
            UnityEngine.Camera newcamera = cameraGO.AddComponent<UnityEngine.Camera>();
            UICamera uicamera = cameraGO.AddComponent<UICamera>();

            // Depth is the offset from UILayer_Min. A layer three above the minimum gets depth 3,
            // and because only the depth buffer is cleared, it renders after and on top of the
            // cameras of lower layers.
            int index = (int)layer - (int)UILayer.UILayer_Min;
            cameraGO.layer = (int)layer;
            cameraGO.SetActive(false);

            newcamera.clearFlags = UnityEngine.CameraClearFlags.Depth;
            newcamera.cullingMask = 1 << (int)layer;
            newcamera.orthographic = true;
            newcamera.orthographicSize = 1f;
            newcamera.nearClipPlane = -2f;
            newcamera.farClipPlane = 2f;
            newcamera.rect = new UnityEngine.Rect(0f, 0f, 1f, 1f);
            newcamera.depth = index;
            newcamera.renderingPath = UnityEngine.RenderingPath.VertexLit;
            newcamera.targetTexture = null;
            newcamera.useOcclusionCulling = true;
            newcamera.hdr = false;

            uicamera.eventType = UICamera.EventType.UI_3D;
            uicamera.eventReceiverMask = 1 << (int)layer;

            uicamera.debug = false;
            uicamera.allowMultiTouch = true;
            uicamera.stickyTooltip = true;
            uicamera.tooltipDelay = 1f;
            uicamera.rangeDistance = -1f;

            // Input comes only from touch and controller axes; mouse and keyboard handling are
            // switched off for these cameras.
            uicamera.useKeyboard = false;
            uicamera.useMouse = false;
            uicamera.useController = true;
            uicamera.useTouch = true;
            uicamera.mouseClickThreshold = 4f;
            uicamera.mouseDragThreshold = 10f;
            uicamera.touchClickThreshold = 40f;
            uicamera.touchDragThreshold = 40f;

            uicamera.horizontalAxisName = "Horizontal";
            uicamera.verticalAxisName = "Vertical";
            uicamera.scrollAxisName = "Mouse ScrollWheel";
            
            uicamera.submitKey0 = UnityEngine.KeyCode.Return;
            uicamera.submitKey1 = UnityEngine.KeyCode.JoystickButton0;
            uicamera.cancelKey0 = UnityEngine.KeyCode.Escape;
            uicamera.cancelKey1 = UnityEngine.KeyCode.JoystickButton1;

            return newcamera;
        }

        public UnityEngine.Camera GetUICamera(UILayer layer)
        {
            return _uicameras.GetEx(layer);
        }

        /// <summary>
        /// Appends, in ascending layer order, the camera of each layer from UILayer_Min up to but
        /// excluding UILayer_Max whose bit is set in the Unity layer mask. The returned value is
        /// the list's total count, which includes any entries the caller put in it beforehand.
        /// </summary>
        public int GetUICameras(UnityEngine.LayerMask layers, List<UnityEngine.Camera> result)
        {
            int layerstart = (int)UILayer.UILayer_Min;
            int layerend = (int)UILayer.UILayer_Max;
            for (int layer = layerstart; layer < layerend; layer++)
            {
                if (((int)layers & (1 << layer)) != 0)
                {
                    UILayer uilayer = (UILayer)layer;
                    var camera = GetUICamera(uilayer);
                    result.Add(camera);
                }
            }
            return result.Count;
        }

        /// <summary>
        /// Becomes true only at the end of Init.
        /// </summary>
        public bool IsInit { get { return _isInit; } }
    }
}
