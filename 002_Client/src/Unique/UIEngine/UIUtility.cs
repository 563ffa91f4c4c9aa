#define UNITY

using System;
using System.Collections.Generic;

#if UNITY
using UnityEngine;
#endif

namespace Unique.UIEngine
{
    [Lua.Wrappable]
    public static class UIUtility
    {
        static readonly char[] _time2StringFormat = new char[] { '0', '0', ':', '0', '0' };
        
        private static readonly float _uiWidth = 1366f;

        private static float _originalWidth = -1;
        private static float _originalHeight = -1;
        private static UICamera _lastOpCamera = null;

        private static Dictionary<Color, string> _colorCode = new Dictionary<Color, string>();
        private static Dictionary<string, Type> _uiTypes = new Dictionary<string, Type>();

        static UIUtility()
        {
            _AddUIType<UIButton>();
            _AddUIType<UIButtonColor>();
            _AddUIType<UIInput>();
            _AddUIType<UILabel>();
            _AddUIType<UIPanel>();
            _AddUIType<UIProgressBar>();
            _AddUIType<UIRect>();
            _AddUIType<UISprite>();
            _AddUIType<UI2DSpriteEx>();
            _AddUIType<UITexture>();
            _AddUIType<UIToggle>();
			_AddUIType<UITweener>();
            _AddUIType<TweenTransform>();
            _AddUIType<UIWidget>();
            _AddUIType<UIWidgetContainer>();
            _AddUIType<Bounds>();
            _AddUIType<UISlider>();
            _AddUIType<UIScrollView>();
            _AddUIType<SpringPanel>();

            _AddUIType<UIPlayTween>();
            _AddUIType<UIRenderDepth>();
            _AddUIType<UIGrid>();
            _AddUIType<TweenScale>();
        }

        static void _AddUIType<T>()
        {
            Type type = typeof(T);
            _uiTypes.Add(type.Name, type);
        }

        public static Vector2 ScreenToUI(Vector2 screenPos)
        {
            float posX = (screenPos.x / UnityEngine.Screen.width - 0.5f) * UIWidth;
            float posY = (screenPos.y / UnityEngine.Screen.height - 0.5f) * UIHeight;

            return new Vector2(posX, posY);
        }

        public static Vector2 UIToScreen(Vector2 uiPos)
        {
            float posX = ((uiPos.x / UIWidth) + 0.5f) * UnityEngine.Screen.width;
            float posY = ((uiPos.y / UIHeight) + 0.5f) * UnityEngine.Screen.height;

            return new Vector2(posX, posY);
        }

        public static Vector2 UISizeToScreen(Vector2 uiSize)
        {
            float width = uiSize.x / UIWidth * UnityEngine.Screen.width;
            float height = uiSize.y / UIHeight * UnityEngine.Screen.height;

            return new Vector2(width, height);
        }

        public static Vector2 ScreenSizeToUI(Vector2 screenSize)
        {
            float width = screenSize.x / UnityEngine.Screen.width * UIWidth;
            float height = screenSize.y / UnityEngine.Screen.height * UIHeight;

            return new Vector2(width, height);
        }

        public static float UIToCM(Vector2 size_ui)
        {
            return UIToCM(size_ui, PPI);
        }

        public static float UIToCM(float radius_ui, float angle)
        {
            return UIToCM(radius_ui, angle, PPI);
        }

        public static float UIToCM(float radius_ui, float angle, float ppi)
        {
            float x = radius_ui * Mathf.Cos(angle * Mathf.Deg2Rad);
            float y = radius_ui * Mathf.Sin(angle * Mathf.Deg2Rad);

            Vector2 size_ui = new Vector2(x, y);
            return UIToCM(size_ui, ppi);
        }

        public static float UIToCM(Vector2 size_ui, float ppi)
       {
            Vector2 size_sc = new Vector2(size_ui.x / UIWidth * UnityEngine.Screen.width, size_ui.y / UIHeight * UnityEngine.Screen.height);
            Vector2 size_in = size_sc / ppi;
            return (size_in * 2.54f).magnitude;
        }

        public static float CMToUI(Vector2 size_cm)
        {
            return CMToUI(size_cm, PPI);
        }

        public static float CMToUI(float radius_cm, float angle)
        {
            return CMToUI(radius_cm, angle, PPI);
        }

        public static float CMToUI(float radius_cm, float angle, float ppi)
        {
            float x = radius_cm * Mathf.Cos(angle * Mathf.Deg2Rad);
            float y = radius_cm * Mathf.Sin(angle * Mathf.Deg2Rad);

            Vector2 size_cm = new Vector2(x, y);
            return CMToUI(size_cm, ppi);
        }

        public static float CMToUI(Vector2 size_cm, float ppi)
        {
            Vector2 size_in = size_cm / 2.54f;
            Vector2 size_sc = size_in * ppi;
            Vector2 size_ui = new Vector2(size_sc.x / OriginalWidth * UIWidth, size_sc.y / OriginalHeight * UIHeight);
            return size_ui.magnitude;
        }

        public static string GetColorCode(Color color)
        {
            if (_colorCode.ContainsKey(color))
            {
                return _colorCode[color];
            }

            int r = (int)(color.r * 255);
            int g = (int)(color.g * 255);
            int b = (int)(color.b * 255);

            string code = string.Format("[{0:X02}{1:X02}{2:X02}]", r, g, b);
            _colorCode.Add(color, code);
            return code;
        }

        public static Vector4 GetAbsoluteWidgetBounds(Transform trans)
        {
            if (null != trans)
            {
                Bounds b = NGUIMath.CalculateAbsoluteWidgetBounds(trans);
                return new Vector4(b.center.x, b.center.y, b.size.x, b.size.y);
            }
            return Vector4.zero;
        }

        /// <summary>
        /// time为秒
        /// </summary>
        public static string Time2String(int time)
        {
            int _hour = time / 60;
            _time2StringFormat[0] = (char)(_hour / 10 + '0');
            _time2StringFormat[1] = (char)(_hour % 10 + '0');

            int _second = time - _hour * 60;
            _time2StringFormat[3] = (char)(_second / 10 + '0');
            _time2StringFormat[4] = (char)(_second % 10 + '0');
            return new string(_time2StringFormat);
        }

        public static void SetParent(Transform child, Transform parent)
        {
            child.parent = parent;

            UIPanel panel = parent.GetComponentEx(UIPanel) as UIPanel;
            if (null != panel)
            {
                UIWidget[] widgets = child.GetComponentsInChildren<UIWidget>(true);
                foreach (var item in widgets)
                {
                    item.panel = panel;
                    panel.AddWidget(item);
                }
            }
        }

        public static System.Type UIPanel
        {
            get
            {
                return typeof(global::UIPanel);
            }
        }

        public static System.Type UIRenderDepth
        {
            get
            {
                return typeof(global::UIRenderDepth);
            }
        }

        public static int GetUIOrder(int basicDepth, GameObject root)
        {
            var panel = root.GetComponentInChildren<UIPanel>();
            if (panel != null)
            {
                return panel.depth / basicDepth;
            }
            else return 0;
        }


        public static void ChangeUIOrder(int depth, int basicDepth, GameObject root)
        {
            if (root)
            {
                var panels = root.GetComponentsInChildren<UIPanel>(true);
                foreach (var p in panels)
                {
                    var offset = p.depth % basicDepth;
                    if (offset > basicDepth - basicDepth / 2)
                    {
                        offset = offset - basicDepth;
                    }
                    var d = depth * basicDepth + offset;
                    p.depth = d;
                }

                var hasSortRenderDepths = root.GetComponentsInChildren<UIRenderDepth>(true);
                foreach (var renderDepth in hasSortRenderDepths)
                {
                    var offset = renderDepth.sortingOrder % basicDepth;
                    var order = depth * basicDepth + offset;
                    renderDepth.sortingOrder = order;
                }
            }
        }

        public static void ChangeUIRenderDepthOrder(int depth, GameObject root)
        {
            if (root)
            {
                var hasSortRenderDepths = root.GetComponentsInChildren<UIRenderDepth>(true);
                foreach (var renderDepth in hasSortRenderDepths)
                {
                    if (renderDepth)
                    {
                        renderDepth.sortingOrder = depth;
                    }
                }
            }
        }

        public static void EnableUI(bool isEnable)
        {
            if (_lastOpCamera)
            {
                _lastOpCamera.enabled = isEnable;
            }
            else
            {
                if (UICamera.currentCamera != null)
                {
                    _lastOpCamera = UICamera.currentCamera.GetComponent(typeof(UICamera)) as UICamera;
                    if (_lastOpCamera != null)
                    {
                        _lastOpCamera.enabled = isEnable;
                    }
                }
            }
        }


        public static System.Type GetUIType(string typeName)
        {
            Type ret;
            if (_uiTypes.TryGetValue(typeName, out ret))
            {
                return ret;
            }

            return typeof(UIWidget);
        }




        #region Read-Only Properties


        public static float PPI
        {
            get
            {
                return UnityEngine.Screen.dpi == 0 ? 90.9f : UnityEngine.Screen.dpi;
            }
        }

        public static float ScreenPhysicalSize
        {
            get
            {
                return Mathf.Sqrt(OriginalWidth * OriginalWidth + OriginalHeight * OriginalHeight) / PPI;
            }
        }

        public static float AspectRatio
        {
            get
            {
                return 1f * UnityEngine.Screen.width / UnityEngine.Screen.height;
            }
        }

        public static float UIWidth
        {
            get
            {
                return _uiWidth;
            }
        }

        public static float UIHeight
        {
			get{
				return UIWidth / AspectRatio;
			}
        }

        public static float OriginalWidth
        {
            get
            {
                if (_originalWidth <= 0)
                {
                    _originalWidth = UnityEngine.Screen.width;
                }
                return _originalWidth;
            }
            set
            {
                _originalWidth = value;
            }
        }

        public static float OriginalHeight
        {
            get
            {
                if (_originalHeight <= 0)
                {
                    _originalHeight = UnityEngine.Screen.height;
                }
                return _originalHeight;
            }
            set
            {
                _originalHeight = value;
            }
        }
        #endregion
    }
}
