// Stand-in for NGUI: UICamera, which turns mouse and touch input into events (OnPress, OnClick,
// OnDrag, ...) sent by message to the UI object under the pointer. The object under a screen point
// is the top-most (by raycast depth) active widget with an enabled collider whose screen rectangle
// holds the point, as seen by the UI cameras.
using UnityEngine;

public class UICamera : MonoBehaviour
{
    public enum ControlScheme
    {
        Mouse,
        Touch,
        Controller,
    }

    public enum EventType
    {
        World_3D,
        UI_3D,
        World_2D,
        UI_2D,
    }

    public class MouseOrTouch
    {
        public KeyCode key = KeyCode.None;
        public Vector2 pos;
        public Vector2 lastPos;
        public Vector2 delta;
        public Vector2 totalDelta;
        public GameObject last;
        public GameObject current;
        public GameObject pressed;
        public GameObject dragged;
        public float pressTime = 0f;
        public bool touchBegan = true;
        public bool pressStarted = false;
        public bool dragStarted = false;
    }

    public delegate void OnScreenResize();
    public delegate void OnCustomInput();
    public delegate bool GetKeyStateFunc(KeyCode key);
    public delegate float GetAxisFunc(string name);
    public delegate void MoveDelegate(Vector2 delta);
    public delegate void VoidDelegate(GameObject go);
    public delegate void BoolDelegate(GameObject go, bool state);
    public delegate void FloatDelegate(GameObject go, float delta);
    public delegate void VectorDelegate(GameObject go, Vector2 delta);
    public delegate void ObjectDelegate(GameObject go, GameObject obj);
    public delegate void KeyCodeDelegate(GameObject go, KeyCode key);

    public static BetterList<UICamera> list = new BetterList<UICamera>();
    public static GetKeyStateFunc GetKeyDown = delegate (KeyCode key) { return Input.GetKeyDown(key); };
    public static GetKeyStateFunc GetKeyUp = delegate (KeyCode key) { return Input.GetKeyUp(key); };
    public static GetKeyStateFunc GetKey = delegate (KeyCode key) { return Input.GetKey(key); };
    public static GetAxisFunc GetAxis = delegate (string axis) { return Input.GetAxis(axis); };
    public static OnScreenResize onScreenResize;
    public static OnCustomInput onCustomInput;
    public static bool showTooltips = true;
    public static Vector2 lastTouchPosition = Vector2.zero;
    public static Vector3 lastWorldPosition = Vector3.zero;
    public static RaycastHit lastHit;
    public static UICamera current = null;
    public static Camera currentCamera = null;
    public static ControlScheme currentScheme = ControlScheme.Mouse;
    public static int currentTouchID = -100;
    public static KeyCode currentKey = KeyCode.None;
    public static MouseOrTouch currentTouch = null;
    public static bool inputHasFocus = false;
    public static GameObject fallThrough;
    public static VoidDelegate onClick;
    public static VoidDelegate onDoubleClick;
    public static BoolDelegate onHover;
    public static BoolDelegate onPress;
    public static BoolDelegate onSelect;
    public static FloatDelegate onScroll;
    public static VectorDelegate onDrag;
    public static VoidDelegate onDragStart;
    public static ObjectDelegate onDragOver;
    public static ObjectDelegate onDragOut;
    public static VoidDelegate onDragEnd;
    public static ObjectDelegate onDrop;
    public static KeyCodeDelegate onKey;
    public static BoolDelegate onTooltip;
    public static MoveDelegate onMouseMove;
    public static MouseOrTouch controller = new MouseOrTouch();
    public static bool isDragging = false;
    public static GameObject hoveredObject;
    public static bool IsClickNguiCollider = false;

    static GameObject mSelected;
    static readonly MouseOrTouch[] mMouse = new MouseOrTouch[] { new MouseOrTouch(), new MouseOrTouch(), new MouseOrTouch() };
    static readonly System.Collections.Generic.Dictionary<int, MouseOrTouch> mTouches = new System.Collections.Generic.Dictionary<int, MouseOrTouch>();
    static GameObject mTooltip;

    public EventType eventType = EventType.UI_3D;
    public bool eventsGoToColliders = false;
    public LayerMask eventReceiverMask = -1;
    public bool debug = false;
    public bool useMouse = true;
    public bool useTouch = true;
    public bool allowMultiTouch = true;
    public bool useKeyboard = true;
    public bool useController = true;
    public bool stickyTooltip = true;
    public float tooltipDelay = 1f;
    public float mouseDragThreshold = 4f;
    public float mouseClickThreshold = 10f;
    public float touchDragThreshold = 40f;
    public float touchClickThreshold = 40f;
    public float rangeDistance = -1f;
    public string scrollAxisName = "Mouse ScrollWheel";
    public string verticalAxisName = "Vertical";
    public string horizontalAxisName = "Horizontal";
    public KeyCode submitKey0 = KeyCode.Return;
    public KeyCode submitKey1 = KeyCode.JoystickButton0;
    public KeyCode cancelKey0 = KeyCode.Escape;
    public KeyCode cancelKey1 = KeyCode.JoystickButton1;

    public static bool isOverUI { get { return hoveredObject != null && hoveredObject != fallThrough; } }

    public static Ray currentRay
    {
        get
        {
            return currentCamera != null && currentTouch != null ? currentCamera.ScreenPointToRay(currentTouch.pos) : new Ray();
        }
    }

    public static int touchCount { get { return mTouches.Count; } }

    public static int dragCount
    {
        get
        {
            int count = 0;
            foreach (MouseOrTouch t in mTouches.Values)
            {
                if (t.dragged != null) ++count;
            }
            for (int i = 0; i < mMouse.Length; ++i)
            {
                if (mMouse[i].dragged != null) ++count;
            }
            return count;
        }
    }

    public static Camera mainCamera { get { return list.size > 0 ? list[0].cachedCamera : null; } }

    public static UICamera eventHandler { get { return list.size > 0 ? list[0] : null; } }

    public static GameObject selectedObject
    {
        get { return mSelected; }
        set
        {
            if (mSelected == value)
            {
                return;
            }
            if (mSelected != null)
            {
                Notify(mSelected, "OnSelect", false);
                if (onSelect != null) onSelect(mSelected, false);
            }
            mSelected = value;
            if (mSelected != null)
            {
                Notify(mSelected, "OnSelect", true);
                if (onSelect != null) onSelect(mSelected, true);
            }
        }
    }

    public Camera cachedCamera { get { return GetComponent<Camera>(); } }

    public static bool IsPressed(GameObject go)
    {
        for (int i = 0; i < mMouse.Length; ++i)
        {
            if (mMouse[i].pressed == go) return true;
        }
        foreach (MouseOrTouch t in mTouches.Values)
        {
            if (t.pressed == go) return true;
        }
        return controller.pressed == go;
    }

    public static bool IsHighlighted(GameObject go)
    {
        return hoveredObject == go;
    }

    public static UICamera FindCameraForLayer(int layer)
    {
        int layerMask = 1 << layer;
        for (int i = 0; i < list.size; ++i)
        {
            UICamera cam = list[i];
            Camera uc = cam.cachedCamera;
            if (uc != null && (uc.cullingMask & layerMask) != 0)
            {
                return cam;
            }
        }
        return null;
    }

    public static MouseOrTouch GetMouse(int button)
    {
        return mMouse[button];
    }

    public static MouseOrTouch GetTouch(int id)
    {
        MouseOrTouch touch;
        if (!mTouches.TryGetValue(id, out touch))
        {
            touch = new MouseOrTouch();
            touch.pressTime = Time.realtimeSinceStartup;
            touch.touchBegan = true;
            mTouches.Add(id, touch);
        }
        return touch;
    }

    public static void RemoveTouch(int id)
    {
        mTouches.Remove(id);
    }

    /// <summary>Sends the message to the object, as NGUI's events are delivered.</summary>
    public static void Notify(GameObject go, string funcName, object obj)
    {
        if (go != null && go.activeInHierarchy)
        {
            go.SendMessage(funcName, obj, SendMessageOptions.DontRequireReceiver);
        }
    }

    /// <summary>Finds the UI object under the screen point; it becomes hoveredObject.</summary>
    public static bool Raycast(Vector3 inPos)
    {
        hoveredObject = null;
        int bestDepth = int.MinValue;
        for (int i = 0; i < list.size; ++i)
        {
            UICamera cam = list[i];
            Camera uc = cam.cachedCamera;
            if (!cam.enabled || !cam.gameObject.activeInHierarchy || uc == null)
            {
                continue;
            }
            // Every UIWidget in the scene is checked against the screen rectangle of its corners.
            // NGUI instead casts a physics ray from each camera through the point and takes the
            // top collider hit, so eventType, eventReceiverMask and rangeDistance have no effect
            // in this stub.
            foreach (UIWidget w in Object.FindObjectsOfType(typeof(UIWidget)))
            {
                Collider col = w.GetComponent<Collider>();
                if (col == null || !col.enabled || !w.enabled || !w.gameObject.activeInHierarchy || w.raycastDepth <= bestDepth)
                {
                    continue;
                }
                if ((uc.cullingMask & (1 << w.gameObject.layer)) == 0)
                {
                    continue;
                }
                Vector3[] c = w.worldCorners;
                Vector3 a = uc.WorldToScreenPoint(c[0]);
                Vector3 b = uc.WorldToScreenPoint(c[2]);
                if (inPos.x >= Mathf.Min(a.x, b.x) && inPos.x <= Mathf.Max(a.x, b.x) && inPos.y >= Mathf.Min(a.y, b.y) && inPos.y <= Mathf.Max(a.y, b.y))
                {
                    bestDepth = w.raycastDepth;
                    hoveredObject = w.gameObject;
                    currentCamera = uc;
                    lastWorldPosition = uc.ScreenToWorldPoint(inPos);
                }
            }
        }
        return hoveredObject != null;
    }

    /// <summary>A press, release and click on whatever is under the screen point.</summary>
    public static void InputFakeClick(Vector3 inPos)
    {
        if (!Raycast(inPos))
        {
            return;
        }
        GameObject go = hoveredObject;
        currentTouch = controller;
        currentTouch.pos = inPos;
        currentTouch.pressed = go;
        Notify(go, "OnPress", true);
        if (onPress != null) onPress(go, true);
        currentTouch.pressed = null;
        Notify(go, "OnPress", false);
        if (onPress != null) onPress(go, false);
        Notify(go, "OnClick", null);
        if (onClick != null) onClick(go);
        currentTouch = null;
    }

    void OnEnable()
    {
        // The camera is only appended to the list. NGUI also sorts the list by event type and
        // camera depth. Here, eventHandler and mainCamera are simply whichever UICamera was
        // enabled first.
        list.Add(this);
    }

    void OnDisable()
    {
        for (int i = 0; i < list.size; ++i)
        {
            if (list[i] == this)
            {
                list.RemoveAt(i);
                break;
            }
        }
    }

    void Update()
    {
        if (list.size == 0 || list[0] != this)
        {
            return;
        }
        current = this;
        if (useTouch)
        {
            ProcessTouches();
        }
        if (useMouse)
        {
            ProcessMouse();
        }
        if (onCustomInput != null)
        {
            onCustomInput();
        }
        ProcessOthers();
        current = null;
    }

    /// <summary>The left button: press, drag, release and click on the object under the mouse.</summary>
    public void ProcessMouse()
    {
        // Only the left button is read. NGUI handles all three buttons and also sends OnHover as
        // the mouse moves, OnScroll from the scroll axis and tooltips after tooltipDelay. None of
        // these happen here, and hoveredObject changes only when a press raycasts.
        MouseOrTouch mouse = mMouse[0];
        Vector2 pos = Input.mousePosition;
        mouse.delta = pos - mouse.pos;
        mouse.pos = pos;
        lastTouchPosition = pos;
        bool pressed = Input.GetMouseButtonDown(0);
        bool unpressed = Input.GetMouseButtonUp(0);
        if (pressed || unpressed || mouse.pressed != null)
        {
            currentScheme = ControlScheme.Mouse;
            currentTouch = mouse;
            currentTouchID = -1;
            if (pressed)
            {
                Raycast(pos);
                mouse.current = hoveredObject;
            }
            ProcessTouch(pressed, unpressed);
            currentTouch = null;
        }
        if (mouse.delta.sqrMagnitude > 0.001f && onMouseMove != null)
        {
            onMouseMove(mouse.delta);
        }
    }

    /// <summary>
    /// This body is empty, so useTouch does nothing. NGUI reads Input.touches here and sends the
    /// same press, drag and click events for each finger.
    /// </summary>
    public void ProcessTouches()
    {
    }

    public void ProcessFakeInput()
    {
    }

    /// <summary>Submit and cancel keys go to the selected object.</summary>
    public void ProcessOthers()
    {
        // Only submit and cancel reach the selected object, and only as OnKey. NGUI also turns the
        // submit key into a press and click on the selection and moves the selection with the
        // arrow keys and axes.
        if (!useKeyboard || mSelected == null)
        {
            return;
        }
        if (GetKeyDown(submitKey0) || GetKeyDown(submitKey1))
        {
            currentKey = submitKey0;
            Notify(mSelected, "OnKey", submitKey0);
            if (onKey != null) onKey(mSelected, submitKey0);
        }
        if (GetKeyDown(cancelKey0) || GetKeyDown(cancelKey1))
        {
            currentKey = cancelKey0;
            Notify(mSelected, "OnKey", cancelKey0);
            if (onKey != null) onKey(mSelected, cancelKey0);
        }
    }

    /// <summary>Sends press, drag and click for the current touch.</summary>
    public void ProcessTouch(bool pressed, bool unpressed)
    {
        MouseOrTouch touch = currentTouch;
        if (touch == null)
        {
            return;
        }
        if (pressed)
        {
            touch.pressed = touch.current;
            touch.dragged = touch.current;
            touch.pressStarted = true;
            touch.dragStarted = false;
            touch.totalDelta = Vector2.zero;
            touch.pressTime = Time.unscaledTime;
            Notify(touch.pressed, "OnPress", true);
            if (onPress != null) onPress(touch.pressed, true);
            selectedObject = touch.pressed;
        }
        else if (touch.pressed != null && touch.delta.sqrMagnitude > 0.0001f)
        {
            touch.totalDelta += touch.delta;
            float threshold = currentScheme == ControlScheme.Touch ? touchDragThreshold : mouseDragThreshold;
            if (!touch.dragStarted && touch.totalDelta.sqrMagnitude > threshold * threshold)
            {
                touch.dragStarted = true;
                isDragging = true;
                Notify(touch.dragged, "OnDragStart", null);
                if (onDragStart != null) onDragStart(touch.dragged);
            }
            if (touch.dragStarted)
            {
                Notify(touch.dragged, "OnDrag", touch.delta);
                if (onDrag != null) onDrag(touch.dragged, touch.delta);
            }
        }
        // On release, NGUI also sends OnDrop to the object under the pointer and OnDoubleClick for
        // a quick second click. This stub sends neither, and it never sends OnDragOver or
        // OnDragOut.
        if (unpressed && touch.pressed != null)
        {
            GameObject go = touch.pressed;
            Notify(go, "OnPress", false);
            if (onPress != null) onPress(go, false);
            if (touch.dragStarted)
            {
                Notify(touch.dragged, "OnDragEnd", null);
                if (onDragEnd != null) onDragEnd(touch.dragged);
            }
            float threshold = currentScheme == ControlScheme.Touch ? touchClickThreshold : mouseClickThreshold;
            if (!touch.dragStarted || touch.totalDelta.sqrMagnitude < threshold * threshold)
            {
                Raycast(touch.pos);
                if (hoveredObject == go)
                {
                    Notify(go, "OnClick", null);
                    if (onClick != null) onClick(go);
                }
            }
            touch.pressed = null;
            touch.dragged = null;
            touch.dragStarted = false;
            isDragging = false;
        }
    }

    /// <summary>Shows or hides the hovered object's tooltip by message.</summary>
    public void ShowTooltip(bool val)
    {
        if (val && hoveredObject != null)
        {
            mTooltip = hoveredObject;
        }
        if (mTooltip != null)
        {
            Notify(mTooltip, "OnTooltip", val);
            if (onTooltip != null) onTooltip(mTooltip, val);
        }
        if (!val)
        {
            mTooltip = null;
        }
    }
}
