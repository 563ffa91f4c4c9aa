/*
 * Places world-anchored text labels on the UI layer and keeps them on screen.
 * PositionFollowerHelper2D and UISceneText both project a world point through the main camera to
 * screen space, then through the UI camera back to a UI world position on each late tick.
 * UISceneTextController spawns pooled UISceneText items, fills them with SetContent and tracks
 * them in a list. ClearText only queues a ControlID. The next Tick recycles the queued items and
 * hands their text to a fade-out or gain-hint display. It late-ticks the remaining items, then
 * sorts them by height and pushes overlapping rectangles apart.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Unique;
using Unique.UIEngine;
using Unique.Cameras;
using Metadata;

using Lua;
using Client.UI.Window;

namespace Client.UI.Window
{
    /// <summary>
    /// Lua-wrappable helper that pins a transform to one fixed world point; unlike UISceneText it
    /// never tracks a moving target and never hides itself.
    /// </summary>
    [Lua.WrappableAttribute]
    public class PositionFollowerHelper2D
    {
        public void Init(Transform follower, Vector3 position)
        {
            InitWithOffset(follower, position, Vector3.zero);
        }

        /// <summary>
        /// The offset is added to the stored point once, here, and LateTick never reads it
        /// separately. The UI camera is chosen by the follower's layer cast to UILayer, so the
        /// follower must already be on its UI layer when this runs.
        /// </summary>
        public void InitWithOffset(Transform follower, Vector3 position, Vector3 offset)
        {
            _transform = follower;
            _position = position + offset;

            _mainCamera = Camera.main;
            _uiCamera = UICameraManager.Instance.GetUICamera((UILayer)follower.gameObject.layer);
        }

        /// <summary>
        /// Does nothing until both cameras are set, so it has no effect before Init or after Clear.
        /// The screen point's depth is replaced with 0 before unprojecting, which places the
        /// follower at zero distance from the UI camera at the matching screen x and y.
        /// </summary>
        public void LateTick()
        {
            if (_mainCamera == null || _uiCamera == null)
            {
                return;
            }

            var pos = _mainCamera.WorldToScreenPoint(_position);
            _transform.position = _uiCamera.ScreenToWorldPoint(new Vector3(pos.x, pos.y, 0f));
        }

        public void Clear()
        {
            _transform = null;
            _position = Vector3.zero;
            _mainCamera = null;
            _uiCamera = null;
        }

        protected Vector3 _position;
        Transform _transform;

        Camera _mainCamera;
        Camera _uiCamera;
    }

    /// <summary>
    /// One pooled floating label with a background sized to its text. It follows either a target's
    /// position or a fixed world point, and hides itself whenever that point leaves the main
    /// camera's view.
    /// </summary>
    public class UISceneText : UIWindowBase, IDisposable, IPoolItem
    {
        /// <summary>
        /// The identifier that the controller returns from ShowText and matches in ClearText; this
        /// class only stores it.
        /// </summary>
        public int ControlID { get; set; }

        /// <summary>
        /// Set at show time; it decides whether clearing hands the text to the fade-out controller
        /// or to the gain hint.
        /// </summary>
        public bool IsGold { get; set; }

        public string Text
        {
            get { return _label.text; }
        }

        public Color Color
        {
            get { return _label.gradientTop; }
        }

        public ITransformObject Target
        {
            get { return _target; }
        }

        public Vector3 WorldPosition
        {
            get { return _worldPosition; }
        }

        public Vector3 Offset
        {
            get { return _offset; }
        }

        UILabel _label;
        UISprite _background;
        ITransformObject _target;
        Vector3 _worldPosition;
        Vector3 _offset;

        Camera _uiCamera;
        Camera _mainCamera;

        /// <summary>
        /// _size is the printed text size plus _margin. SetContent sets it, and GetScreenRect
        /// reuses it for the overlap tests.
        /// </summary>
        Vector2 _size;
        Vector2 _margin;

        [UILayout]
        new public static class Layout
        {
            public static readonly string Sprite_Backgroud = "Sprite_Backgroud";
            public static readonly string Label_Text = "Label_Text";
        }

        public override Type LayoutType
        {
            get { return typeof(Layout); }
        }

        /// <summary>
        /// The margin is the background's height minus the label's height, applied to both axes.
        /// For example, a 40-high background around a 24-high label gives a margin of (16, 16).
        /// </summary>
        protected override void _InitialiseImpl()
        {
            _label = _GetControlByResourceID<UILabel>(Layout.Label_Text);
            _background = _GetControlByResourceID<UISprite>(Layout.Sprite_Backgroud);

            float delta = _background.height - _label.height;
            _margin = new Vector2(delta, delta);
        }

        protected override void _DisposeImpl()
        {
            base._DisposeImpl();
            Destroy(gameObject);
        }

        /// <summary>
        /// Both gradient colours are set, so Color reads back gradientTop as the plain colour.
        /// Continuing the margin example, a printed size of (100, 24) plus (16, 16) resizes the
        /// background to 116 by 40; the int casts truncate any fraction.
        /// </summary>
        public void SetContent(string text, Color color)
        {
            _label.text = text;
            _label.gradientTop = color;
            _label.gradientBottom = color; // No gradient.

            // CalculatePrintedSize below measures with NGUIText's shared static settings.
            // UpdateNGUIText loads those settings from this label, and the load is skipped only
            // when the label's trueTypeFont equals NGUIText.dynamicFont.
            if (_label.trueTypeFont != NGUIText.dynamicFont)
            {
                _label.UpdateNGUIText();
            }

            _size = NGUIText.CalculatePrintedSize(_label.text) + _margin;

            _background.width = (int)_size.x;
            _background.height = (int)_size.y;
        }

        /// <summary>
        /// Keeps the target so LateTick re-reads its position every frame. The target's current
        /// position is also stored as the WorldPosition that the controller passes on when the text
        /// is cleared.
        /// </summary>
        public void InitTransformFollower(ITransformObject target, Vector3 offset)
        {
            _target = target;

            InitTransformFollower(target.GetPosition(), offset);
        }

        /// <summary>
        /// With no target, the text stays at this fixed point. Unlike the helper above, the offset
        /// is kept separate and added on each LateTick, and the main camera comes from SmartCamera
        /// rather than Camera.main.
        /// </summary>
        public void InitTransformFollower(Vector3 worldPosition, Vector3 offset)
        {
            _worldPosition = worldPosition;
            _offset = offset;

            _uiCamera = UICameraManager.Instance.GetUICamera((UILayer)gameObject.layer);
            _mainCamera = SmartCamera.Instance.GetCamera();
        }

        /// <summary>
        /// Resets the follow state before the pool reuses the item. Because _mainCamera is now
        /// null, any LateTick before the next InitTransformFollower just hides the label.
        /// </summary>
        public void OnPreRecycle()
        {
            _target = null;
            _worldPosition = Vector3.zero;
            _offset = Vector3.zero;
            _uiCamera = null;
            _mainCamera = null;
            gameObject.SetActive(false);
        }

        /// <summary>
        /// Uses the target's position when there is a target, otherwise the fixed point, then adds
        /// the offset. It hides the label when the point is out of view, and otherwise moves the
        /// transform to the matching UI position.
        /// </summary>
        public void LateTick(float deltaTime)
        {
            if (null == _mainCamera)
            {
                if (Visible)
                {
                    Visible = false;
                }
                return;
            }

            Vector3 worldPosition = _worldPosition;
            if (_target != null)
            {
                worldPosition = _target.GetPosition();
            }
            worldPosition += _offset;

            // 判断是否在屏幕内.
            var viewportPos = _mainCamera.WorldToViewportPoint(worldPosition);
            // Viewport x or y outside 0..1 means the point is off screen. Viewport z is the
            // distance in front of the camera, so a point behind the camera (negative z) or beyond
            // the far plane also hides the label.
            if (viewportPos.x < 0 || viewportPos.x > 1 || viewportPos.y < 0 || viewportPos.y > 1 || viewportPos.z < _mainCamera.nearClipPlane || viewportPos.z > _mainCamera.farClipPlane)
            {
                Visible = false;
                return;
            }
            else
            {
                Visible = true;
            }

            // 当物体不在摄像机范围内时(比如在摄像机背面),屏幕上不会显示物体,但是NGUI的文字会显示到屏幕上,如:角色头顶文字,解决方法:当物体不在摄像机范围内时,设置NGUI文字不显示.
            var pos = _mainCamera.WorldToScreenPoint(worldPosition);
            Vector3 newWorldPos = _uiCamera.ScreenToWorldPoint(new Vector3(pos.x, pos.y, 0f));

            _transform.position = newWorldPos;
        }

        /// <summary>
        /// Returns a rectangle in the transform's local space, centred on localPosition with half
        /// the measured size; a (116, 40) size gives half sizes of 58 and 20. The controller's
        /// overlap pass is its only user.
        /// </summary>
        public AxisAlignRectangle2D GetScreenRect()
        {
            AxisAlignRectangle2D rect = new AxisAlignRectangle2D();
            rect.center = _transform.localPosition;
            rect.halfSize.x = _size.x * 0.5f;
            rect.halfSize.y = _size.y * 0.5f;
            return rect;
        }
    }
}

namespace Client.UI.Controller
{
    using BetterList = global::BetterList<Client.UI.Window.UISceneText>;

    /// <summary>
    /// Owns all active scene texts in the UISceneTextWindow pool. Every public entry point is
    /// ignored until the window exists and Inited is true.
    /// </summary>
    public class UISceneTextController : UIController<UISceneTextWindow, UISceneTextController>
    {
        UIFadeoutTextController _fadeoutTextController;
        UISequenceTextController _sequenceTextController;
        /// <summary>
        /// Orders texts by ascending local y, so the overlap pass moves only the later, higher-y
        /// text of each overlapping pair.
        /// </summary>
        static BetterList.CompareFunc _comparer = (t1, t2) => { return t1.transform.localPosition.y.CompareTo(t2.transform.localPosition.y); };

        /// <summary>
        /// _activedSceneText holds spawned texts still on screen; _inactivedSceneText holds
        /// ControlIDs queued by ClearText until the next Tick.
        /// </summary>
        BetterList _activedSceneText;
        HashSet<int> _inactivedSceneText;

        static float _s_goldTextDurationTime = 1f;
        static Color32 _s_goldFloatingColor = new Color32(0xD3, 0xa8, 0x09, 0xFF);
        static Vector2 _s_motion = new Vector2(0f, 50f);
        static string _s_pickTip = string.Empty;

        public UISceneTextController()
        {
            _activedSceneText = new BetterList();
            _inactivedSceneText = new HashSet<int>();
        }

        protected override string _WindowResource
        {
            get { return "UISceneText"; }
        }

        protected override void _OnLoadImpl()
        {
            _fadeoutTextController = UIControllerManager.Instance.GetController<UIFadeoutTextController>();
            _sequenceTextController = UIControllerManager.Instance.GetController<UISequenceTextController>();
        }

        public override void Tick(float deltaTime)
        {
            if (_window == null || !Inited)
            {
                return;
            }

            // clear and lateTick.
            for (int i = _activedSceneText.size - 1; i >= 0; i--)
            {
                // The loop runs backwards so that RemoveAt(i) only shifts entries that have
                // already been visited.
                UISceneText sceneText = _activedSceneText[i];
                if (_inactivedSceneText.Contains(sceneText.ControlID))
                {
                    if (sceneText.IsGold)
                    {
                        // Gold text is handed off as a fading text that starts at the label's
                        // current UI position. It reuses the stored world position and offset,
                        // lasts _s_goldTextDurationTime and moves by _s_motion.
                        _fadeoutTextController.ShowText(sceneText.Text, _s_goldFloatingColor,
                                                        sceneText.WorldPosition, sceneText.Offset, sceneText.transform.position,
                                                        _s_goldTextDurationTime, _s_motion);
                    }
                    else
                    {
                        // Other text becomes a gain hint made of the localized pick prefix, a
                        // colour code built from the label colour, and then the text.
                        string tip = _GetPickTip() + UIUtility.GetColorCode(sceneText.Color) + sceneText.Text;
                        UIGainHintController.ShowGainHint(tip);
                    }

                    // The item returns to the window's pool and leaves the active list, so it is
                    // never late-ticked or arranged again.
                    _window.Recycle(ref sceneText);
                    _activedSceneText.RemoveAt(i);
                }
                else
                {
                    sceneText.LateTick(deltaTime);
                }
            }

            // Any ID that matched no active text is discarded here, so a ClearText for an ID that
            // is not active has no lasting effect.
            _inactivedSceneText.Clear();

            // arrange
            _activedSceneText.Sort(_comparer);
            for (int i = 0; i < _activedSceneText.size; i++)
            {
                UISceneText st = _activedSceneText[i];
                // r1 is read once per i. Texts moved in the inner loop are measured again when
                // their own turn as i comes, but the list is not re-sorted.
                AxisAlignRectangle2D r1 = st.GetScreenRect();

                for (int j = i + 1; j < _activedSceneText.size; j++)
                {
                    UISceneText st2 = _activedSceneText[j];
                    AxisAlignRectangle2D r2 = st2.GetScreenRect();

                    // Example: if r1's centre y is 10 with half height 12 and r2's half height is
                    // 8, r2 moves to y 30, edge to edge with r1.
                    if (_RectIntersects(r1, r2))
                    {
                        r2.center.y = r1.center.y + r1.halfSize.y + r2.halfSize.y; // place below
                        st2.transform.localPosition = r2.center;
                    }
	            }
	        }
        }

        /// <summary>
        /// Returns 0 when the window is not ready; otherwise returns the spawned text's ControlID
        /// for a later ClearText.
        /// </summary>
        public int ShowText(string text, Color color, ITransformObject target, Vector3 offset, bool isGold)
        {
            if (_window == null || !Inited)
            {
                return 0;
            }

            UISceneText sceneText = _window.Spawn();
            sceneText.InitTransformFollower(target, offset);
            return _ShowTextHelper(text, ref color, isGold, sceneText);
        }

        public int ShowText(string text, Color color, Vector3 position, Vector3 offset, bool isGold)
        {
            if (_window == null || !Inited)
            {
                return 0;
            }

            UISceneText sceneText = _window.Spawn();
            sceneText.InitTransformFollower(position, offset);
            return _ShowTextHelper(text, ref color, isGold, sceneText);
        }

        /// <summary>
        /// Repeats the readiness check, then sets the content and gold flag and starts tracking the
        /// item, so it is late-ticked and arranged from the next Tick on.
        /// </summary>
        private int _ShowTextHelper(string text, ref Color color, bool isGold, UISceneText ret)
        {
            if (_window == null || !Inited)
            {
                return 0;
            }

            ret.SetContent(text, color);
            ret.IsGold = isGold;
            
            _activedSceneText.Add(ret);

            return ret.ControlID;
        }

        /// <summary>
        /// Removal is deferred: the ID is only queued, and the next Tick performs the hand-off and
        /// recycling.
        /// </summary>
        public void ClearText(int controlID)
        {
            if (_window == null || !Inited)
            {
                return;
            }

            _inactivedSceneText.Add(controlID);
        }

        /// <summary>
        /// Recycles every tracked text without the gold or gain-hint hand-off. If the window is
        /// already gone, each text is disposed directly instead. Pending ClearText requests are
        /// dropped as well.
        /// </summary>
        public void Clear()
        {
            if (_activedSceneText != null)
            {
                IEnumerator<UISceneText> iter = _activedSceneText.GetEnumerator();
                while (iter.MoveNext())
                {
                    UISceneText sceneText = iter.Current;
                    if (sceneText != null)
                    {
                        if (_window != null)
                        {
                            _window.Recycle(ref sceneText);
                        }
                        else
                        {
                            sceneText.Dispose();
                        }
                    }
                }

                _activedSceneText.Clear();
            }

            _inactivedSceneText.Clear();
        }

        protected override void _OnDisposeImpl()
        {
            Clear();
        }

        /// <summary>
        /// Caches the locale prefix in a static field. While the config is missing or its pickTip
        /// is empty, every call queries the config again and returns an empty string.
        /// </summary>
        private static string _GetPickTip()
        {
            if (!string.IsNullOrEmpty(_s_pickTip))
            {
                return _s_pickTip;
            }

            var localeConfig = MetadataManager.Instance.GetConfig<UISceneTextLocaleConfig>();
            if (localeConfig != null)
            {
                _s_pickTip = localeConfig.pickTip;
            }
            
            return _s_pickTip;
        }

        /// <summary>
        /// Overlap test with a 2-unit tolerance on each axis. Example: centres 30 apart in y with
        /// half heights 20 and 15 overlap (30 &lt; 35 - 2), but centres 34 apart do not; x must
        /// also overlap for a true result.
        /// </summary>
        private static bool _RectIntersects(AxisAlignRectangle2D r1, AxisAlignRectangle2D r2)
        {
            var delta = r1.center - r2.center;
            var halfSize = r1.halfSize + r2.halfSize;
            if (Mathf.Abs(delta.x) < Mathf.Abs(halfSize.x) - 2f && Mathf.Abs(delta.y) < Mathf.Abs(halfSize.y) - 2f)
            {
                return true;
            }

            return false;
        }
    }
}
