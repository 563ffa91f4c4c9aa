/*
 * Collects one frame of player input into shared static state: a left movement axis and six action
 * keys, each with a hold timer. Tick runs the sources in priority order. Touches drag a floating
 * stick, and UI-injected buttons or the J/K/U/I/O/L keys set the keys. WASD or the arrow keys fill
 * the axis only if no touch holds it, and the gamepad axis and joystick buttons fill whatever is
 * still free. Callers read the results through the IsKey and GetLeftAxis getters after Tick, and
 * OnGUI draws an overlay from the same state.
 */
using System;
using UnityEngine;

namespace Unique
{
    public static class VirtualJoystick
    {
        /// <summary>
        /// Lets other code exclude screen areas from starting the floating stick; a true result
        /// means a press or touch at that point is ignored for the axis.
        /// </summary>
        public interface IIgnoreAxisRegionChecker
        {
            bool CheckIgnoreAxisRegion(Vector2 touchPosition);
        }

        /// <summary>
        /// Builds the key tables, per-key arrays and timers once, then calls Reset, which indexes
        /// every array and so must come last. Key positions use the screen size at type
        /// initialisation and are not recomputed afterwards.
        /// </summary>
        static VirtualJoystick()
        {
            // Index i here, in _joystickButtons and in _keysPosition all describe the same key,
            // and VirtualJoystickKey values are cast to these indices, so they must stay within 0
            // to 5.
            _keyboardKeys = new KeyCode[]
            {
                KeyCode.J,
                KeyCode.K,
                KeyCode.U,
                KeyCode.I,
                KeyCode.O,
                KeyCode.L
            };
            // Touch centres in Input coordinates (origin bottom-left): two rows at one and three
            // eighths of the screen height, three columns at 7, 9 and 11 twelfths of the width. On
            // a 1920x1080 screen, index 0 sits at (1760, 135).
            _keysPosition = new Vector2[]
            {
                new Vector2(Screen.width * 11.0f / 12.0f, Screen.height * 0.125f),
                new Vector2(Screen.width * 9.0f / 12.0f, Screen.height * 0.125f),
                new Vector2(Screen.width * 7.0f / 12.0f, Screen.height * 0.125f),
                new Vector2(Screen.width * 11.0f / 12.0f, Screen.height * 0.375f),
                new Vector2(Screen.width * 9.0f / 12.0f, Screen.height * 0.375f),
                new Vector2(Screen.width * 7.0f / 12.0f, Screen.height * 0.375f),
            };
            ignoreAxisRegionChecker = null;

            {
                uiCamera = null;

                // Buffers written by the Inject, Reset and ClearUIKeyButton methods; while any of
                // a key's three flags is set, they replace keyboard polling for that key.
                _keysHoldButton = new bool[_keysCount];
                _keysDownButton = new bool[_keysCount];
                _keysUpButton = new bool[_keysCount];
            }

            {
                _joystickButtons = new KeyCode[]
                {
                    KeyCode.JoystickButton0,
                    KeyCode.JoystickButton1,
                    KeyCode.JoystickButton2,
                    KeyCode.JoystickButton3,
                    KeyCode.JoystickButton4,
                    KeyCode.JoystickButton5,
                };

                _leftAxisTimer = new Counter(float.PositiveInfinity);

                _keysFingerID = new int[_keysCount];
                _keysHold = new bool[_keysCount];
                _keysDown = new bool[_keysCount];
                _keysUp = new bool[_keysCount];
                _keysTimer = new Counter[_keysCount];
                for (int i = 0; i < _keysCount; ++i)
                {
                    _keysTimer[i] = new Counter(float.PositiveInfinity);
                }
            }

            Reset();
        }

        private static void _TickForGamepad(float deltaTime)
        {
            // Leaves an axis already produced by another source this frame untouched; from Tick,
            // this runs only after the keyboard pass has left hold false and direction zero.
            if (_leftAxisHold || (_leftAxisDirection != Vector2.zero))
            {
                return;
            }

            _leftAxisHold = false;
            _leftAxisDirection = Vector2.zero;

            const string horizontalAxisName = "Horizontal";
            const string verticalAxisName = "Vertical";

            float gamepadAxisX = Input.GetAxis(horizontalAxisName);
            float gamepadAxisY = Input.GetAxis(verticalAxisName);

            _leftAxisDirection = new Vector2(gamepadAxisX, gamepadAxisY);

            // Any non-zero stick reading counts as held and is normalised, so analogue magnitude
            // is lost: an axis of (0.3, 0) becomes (1, 0).
            if (_leftAxisDirection.sqrMagnitude < float.Epsilon)
            {
                _leftAxisHold = false;
                _leftAxisDirection = Vector2.zero;
            }
            else
            {
                _leftAxisHold = true;
                _leftAxisDirection.Normalize();
                _leftAxisTimer.Increase(deltaTime);
            }

            // This is where the shared axis timer is cleared when neither keyboard nor gamepad
            // held the axis, because the keyboard pass clears hold without resetting the timer.
            if (!_leftAxisHold)
            {
                _leftAxisTimer.Reset();
            }
        }

        private static void _TickForJoysticButtons(float deltaTime)
        {
            for (int i = 0; i < _keysCount; ++i)
            {
                // Skips a key already set by the UI-window pass this frame, so injected buttons
                // and keyboard keys take priority over joystick buttons.
                if (_keysHold[i] || _keysDown[i] || _keysUp[i])
                {
                    continue;
                }

                _keysHold[i] = Input.GetKey(_joystickButtons[i]);
                _keysDown[i] = Input.GetKeyDown(_joystickButtons[i]);
                _keysUp[i] = Input.GetKeyUp(_joystickButtons[i]);

                // The timer advances before the check and is cleared only when the key is neither
                // held nor just released, so on the release frame GetKeyHoldTime still reports the
                // full press duration.
                _keysTimer[i].Increase(deltaTime);
                if (!_keysHold[i] && !_keysUp[i])
                {
                    _keysTimer[i].Reset();
                }
            }
        }

        private static void _TickForKeyboard(float deltaTime)
        {
            _TickForKeyboardLeftAxis(deltaTime);
            _TickForKeyboardKeys(deltaTime);
        }

        private static void _TickForKeyboardLeftAxis(float deltaTime)
        {
            // Tab triggers an automatic pet switch; since Tick calls this only when no touch holds
            // the axis, Tab is ignored while a finger drags the stick.
            if (Input.GetKeyDown(KeyCode.Tab))
            {
                Client.PetSwitchTools.SwitchPetAutomatically();
            }

            // Clears the axis on every call, so it reflects only the keys held this frame; the
            // timer keeps running and is reset by the gamepad pass.
            _leftAxisHold = false;
            _leftAxisDirection = Vector2.zero;

            // The else-if gives W/Up priority over S/Down, and A/Left over D/Right. Pressing W and
            // A yields (-1, 1), which is normalised below to about (-0.707, 0.707).
            if (Input.GetKey(KeyCode.W) || Input.GetKey(KeyCode.UpArrow))
            {
                _leftAxisDirection += Vector2.up;
            }
            else if (Input.GetKey(KeyCode.S) || Input.GetKey(KeyCode.DownArrow))
            {
                _leftAxisDirection -= Vector2.up;
            }

            if (Input.GetKey(KeyCode.A) || Input.GetKey(KeyCode.LeftArrow))
            {
                _leftAxisDirection -= Vector2.right;
            }
            else if (Input.GetKey(KeyCode.D) || Input.GetKey(KeyCode.RightArrow))
            {
                _leftAxisDirection += Vector2.right;
            }

            if (_leftAxisDirection.sqrMagnitude < float.Epsilon)
            {
                _leftAxisHold = false;
                _leftAxisDirection = Vector2.zero;
            }
            else
            {
                _leftAxisHold = true;
                _leftAxisDirection.Normalize();
                _leftAxisTimer.Increase(deltaTime);
            }
        }

        /// <summary>
        /// Polls the J/K/U/I/O/L keys directly, using the same release-frame timer rule as the
        /// joystick buttons.
        /// </summary>
        private static void _TickForKeyboardKeys(float deltaTime)
        {
            for (int i = 0; i < _keysCount; ++i)
            {
                _keysHold[i] = Input.GetKey(_keyboardKeys[i]);
                _keysDown[i] = Input.GetKeyDown(_keyboardKeys[i]);
                _keysUp[i] = Input.GetKeyUp(_keyboardKeys[i]);

                _keysTimer[i].Increase(deltaTime);
                if (!_keysHold[i] && !_keysUp[i])
                {
                    _keysTimer[i].Reset();
                }
            }
        }

        private static void _TickForMouse(float deltaTime)
        {
            _TickForMouseLeftAxis(deltaTime);
        }

        /// <summary>
        /// Mouse version of the floating stick: a left-button press outside ignored regions and UI
        /// anchors the stick, and dragging sets the direction from that anchor in pixels, without
        /// normalising.
        /// </summary>
        private static void _TickForMouseLeftAxis(float deltaTime)
        {
            Vector2 mousePosition = Input.mousePosition;

            bool mouseButtonPressed = Input.GetMouseButton(0);

            if (_leftAxisHold)
            {
                _leftAxisTimer.Increase(deltaTime);

                if (mouseButtonPressed)
                {
                    _leftAxisDirection = mousePosition - _leftAxisFingerDownPosition;
                    // Past the radius, the anchor is pulled along so it stays one radius behind
                    // the pointer. With radius 50, anchor (100, 100) and pointer (200, 100), the
                    // direction is (100, 0) this frame and the anchor moves to (150, 100); next
                    // frame the direction becomes (50, 0). While the radius is 0, the anchor jumps
                    // onto the pointer.
                    if (_leftAxisDirection.sqrMagnitude > _moveButtonRadiusSqr)
                    {
                        _leftAxisFingerDownPosition = mousePosition - _leftAxisDirection.normalized * _moveButtonRadius;
                    }
                }
                else
                {
                    _leftAxisFingerDownPosition = Vector3.zero;
                    _leftAxisHold = false;
                    _leftAxisDirection = Vector2.zero;
                    _leftAxisTimer.Reset();
                }
            }
            else
            {
                // Starts a drag only when the button is down, the point is not in an ignored
                // region and no UI collider is hit; the timer then restarts from zero.
                if (!(mouseButtonPressed && !_CheckIgnoreAxisRegion(mousePosition) && !_IsBlocked(mousePosition)))
                {
                    return;
                }

                _leftAxisFingerDownPosition = mousePosition;
                _leftAxisHold = true;
                _leftAxisDirection = Vector2.zero;
                _leftAxisTimer.Reset();
            }
        }

        private static void _TickForTouchScreen(float deltaTime)
        {
            _TickForTouchScreenLeftAxis(deltaTime);
            _TickForTouchScreenKeys(deltaTime);
        }

        /// <summary>
        /// Reports whether a screen point hits a collider on the UI layer within 100 units of the
        /// UI camera. The camera is looked up lazily from UICamera.mainCamera and cached; if there
        /// is none, an error is logged and the point counts as not blocked.
        /// </summary>
        private static bool _IsBlocked(Vector2 screenPosition)
        {
            int layerUI = 1 << LayerMask.NameToLayer("UI");

            if (uiCamera == null)
            {
                uiCamera = UICamera.mainCamera;
                if (uiCamera != null)
                {
                    Debug.Log("发现需要特殊处理的物体摄像机" + uiCamera.name);
                }
            }

            if (uiCamera != null)
            {
                Ray ray = uiCamera.ScreenPointToRay(screenPosition);
                return UnityEngine.Physics.Raycast(ray, 100.0f, layerUI);
            }


            Debug.LogError("没有找到可用的摄像机");
            return false;
        }

        /// <summary>
        /// Touch version of the floating stick, also used in UI-window mode. A held axis with
        /// finger ID -1 came from keyboard or gamepad last frame; it is released here without
        /// resetting the timer, so those passes keep accumulating hold time while the key stays
        /// down.
        /// </summary>
        private static void _TickForTouchScreenLeftAxis(float deltaTime)
        {
            if (_leftAxisHold)
            {
                if (_leftAxisFingerID != -1)
                {
                    _leftAxisTimer.Increase(deltaTime);
                }

                bool fingerUp = true;

                // The finger is looked up by ID every frame; an Ended or Canceled phase, or a
                // missing ID, releases the stick.
                for (int i = 0; i < Input.touchCount; ++i)
                {
                    Touch touch = Input.GetTouch(i);
                    if (touch.fingerId == _leftAxisFingerID)
                    {
                        TouchPhase phase = touch.phase;
                        if (phase != TouchPhase.Ended && phase != TouchPhase.Canceled)
                        {
                            _leftAxisDirection = touch.position - _leftAxisFingerDownPosition;
                            // Same anchor drag as the mouse path: the direction is the raw pixel
                            // offset, and the anchor trails the finger at moveButtonRadius.
                            if (_leftAxisDirection.sqrMagnitude > _moveButtonRadiusSqr)
                            {
                                _leftAxisFingerDownPosition =
                                    touch.position - _leftAxisDirection.normalized * _moveButtonRadius;
                            }

                            fingerUp = false;
                        }

                        break;
                    }
                }

                if (fingerUp)
                {
                    if (_leftAxisFingerID != -1)
                    {
                        _leftAxisTimer.Reset();
                    }

                    _leftAxisFingerID = -1;
                    _leftAxisFingerDownPosition = Vector2.zero;
                    _leftAxisHold = false;
                    _leftAxisDirection = Vector2.zero;
                }
            }
            else
            {
                // There is no break, so each qualifying touch overwrites the one before, and the
                // last touch in Input order that is neither ignored nor blocked becomes the stick
                // finger. Moved and Stationary are accepted, so a finger that was already down can
                // take over the stick.
                for (int i = 0; i < Input.touchCount; ++i)
                {
                    Touch touch = Input.GetTouch(i);
                    TouchPhase phase = touch.phase;
                    if (phase != TouchPhase.Began && phase != TouchPhase.Moved && phase != TouchPhase.Stationary)
                    {
                        continue;
                    }

                    if (_CheckIgnoreAxisRegion(touch.position))
                    {
                        continue;
                    }

                    if (_IsBlocked(touch.position))
                    {
                        continue;
                    }

                    _leftAxisFingerID = touch.fingerId;
                    _leftAxisFingerDownPosition = touch.position;
                    _leftAxisHold = true;
                    _leftAxisDirection = Vector2.zero;
                    _leftAxisTimer.Reset();
                }
            }
        }

        /// <summary>
        /// Touch buttons: each key owns at most one finger. Down and Up are cleared first, so each
        /// lasts exactly one frame.
        /// </summary>
        private static void _TickForTouchScreenKeys(float deltaTime)
        {
            for (int i = 0; i < _keysCount; ++i)
            {

                _keysDown[i] = false;
                _keysUp[i] = false;

                if (_keysHold[i])
                {
                    _keysTimer[i].Increase(deltaTime);

                    bool fingerUp = true;

                    for (int j = 0; j < Input.touchCount; ++j)
                    {
                        Touch touch = Input.GetTouch(j);
                        if (touch.fingerId == _keysFingerID[i])
                        {
                            TouchPhase phase = touch.phase;
                            if (phase != TouchPhase.Ended && phase != TouchPhase.Canceled)
                            {
                                fingerUp = false;
                            }

                            break;
                        }
                    }

                    // Releasing sets Up for this frame and resets the timer at once, so
                    // GetKeyHoldTime reads 0 on the release frame, unlike on the keyboard path.
                    if (fingerUp)
                    {
                        _keysFingerID[i] = -1;
                        _keysHold[i] = false;
                        _keysUp[i] = true;
                        _keysTimer[i].Reset();
                    }

                    {
                        // A key held at the start of this pass never looks for a new finger, even
                        // after being released this frame.
                        continue;
                    }
                }

                for (int j = 0; j < Input.touchCount; ++j)
                {
                    Touch touch = Input.GetTouch(j);

                    if (touch.phase != TouchPhase.Began)
                    {
                        continue;
                    }

                    // Only a touch that begins within an eighth of the screen height of the key
                    // centre claims the key, a disk that fits the key's drawn box; the first such
                    // touch wins.
                    if (!(Vector2.Distance(_keysPosition[i], touch.position) < Screen.height * 0.125f))
                    {
                        continue;
                    }

                    _keysFingerID[i] = touch.fingerId;
                    _keysHold[i] = true;
                    _keysDown[i] = true;
                    _keysTimer[i].Reset();
                    break;
                }
            }
        }

        /// <summary>
        /// Draws an IMGUI overlay. Input positions start at the bottom-left while GUI rects start
        /// at the top-left, hence Screen.height minus y throughout.
        /// </summary>
        public static void OnGUI(Event current)
        {
            var size = Screen.height * 0.25f;
            var minorsize = Screen.height * 0.125f;
            var buttonsize = Screen.height * 0.0625f;
            var halfButtonSize = Screen.height * 0.03125f;

            if (IsLeftAxisHold())
            {
                var fingerDown = GetLeftAxisPosition();
                var direction = GetLeftAxisDirection();
                direction.Normalize();
                // The thumb sits one eighth of the screen height from the anchor along the unit
                // direction; a zero direction stays zero after Normalize, so the thumb is then
                // drawn over the anchor.
                var fingerMove = fingerDown + direction * minorsize;

                GUI.Box
                    (
                        new Rect(fingerDown.x - halfButtonSize, Screen.height - fingerDown.y - halfButtonSize,
                            buttonsize, buttonsize), string.Empty
                    );
                // Subtracting buttonsize, which is half of minorsize, centres the larger box on
                // fingerMove.
                GUI.Box
                    (
                        new Rect(fingerMove.x - buttonsize, Screen.height - fingerMove.y - buttonsize, minorsize,
                            minorsize), string.Empty
                    );
            }
            else
            {
                // Rest position: both boxes are centred a quarter of the screen height from the
                // left and bottom edges.
                var fingerDown = new Vector2(size - halfButtonSize, size + halfButtonSize);
                var fingerMove = new Vector2(size - buttonsize, size + buttonsize);

                GUI.Box
                (
                    new Rect(fingerDown.x, Screen.height - fingerDown.y, buttonsize, buttonsize), string.Empty
                );
                GUI.Box
                (
                    new Rect(fingerMove.x, Screen.height - fingerMove.y, minorsize, minorsize), string.Empty
                );
            }

            // Key boxes are squares a quarter of the screen height wide, and their six centres
            // coincide with the six points in _keysPosition.
            var datum = Screen.width / 12f;
            var y = Screen.height - size;

            GUI.Box(new Rect(datum * 7 - minorsize, y, size, size), "J");
            GUI.Box(new Rect(datum * 9 - minorsize, y, size, size), "K");
            GUI.Box(new Rect(datum * 11 - minorsize, y, size, size), "L");
            y -= size;
            GUI.Box(new Rect(datum * 7 - minorsize, y, size, size), "U");
            GUI.Box(new Rect(datum * 9 - minorsize, y, size, size), "I");
            GUI.Box(new Rect(datum * 11 - minorsize, y, size, size), "O");
        }

        private static bool _CheckIgnoreAxisRegion(Vector2 touchPosition)
        {
            // With no checker assigned, no region is ignored.
            return ignoreAxisRegionChecker != null && ignoreAxisRegionChecker.CheckIgnoreAxisRegion(touchPosition);
        }

        private static float _moveButtonRadius;

        /// <summary>
        /// Setting the radius also caches its square, so the drag checks can compare against
        /// sqrMagnitude without a square root. The radius stays 0 until set.
        /// </summary>
        public static float moveButtonRadius
        {
            get { return _moveButtonRadius; }
            set
            {
                _moveButtonRadius = value;
                _moveButtonRadiusSqr = value * value;
            }
        }

        private static float _moveButtonRadiusSqr;
        private static Camera uiCamera;

        /// <summary>
        /// pressed=true makes the key held and down; pressed=false makes it up and not held. These
        /// flags persist until ResetUIKeyButton or ClearUIKeyButton, so without a reset, Down or Up
        /// repeats every frame.
        /// </summary>
        public static void InjectUIKeyButton(VirtualJoystickKey key, bool pressed)
        {
            int intKey = (int) key;
            _keysHoldButton[intKey] = pressed;
            _keysDownButton[intKey] = pressed;
            _keysUpButton[intKey] = !pressed;
        }

        /// <summary>
        /// Clears only the edge flags and keeps hold; after a release injection, this clears the
        /// last flag and hands the key back to keyboard polling.
        /// </summary>
        public static void ResetUIKeyButton(VirtualJoystickKey key)
        {
            int intKey = (int) key;
            _keysDownButton[intKey] = false;
            _keysUpButton[intKey] = false;
        }

        /// <summary>
        /// Clears all three flags, so the key falls back to the keyboard at once.
        /// </summary>
        public static void ClearUIKeyButton(VirtualJoystickKey key)
        {
            int intKey = (int) key;
            _keysHoldButton[intKey] = false;
            _keysDownButton[intKey] = false;
            _keysUpButton[intKey] = false;
        }

        private static void _TickForUIWindow(float deltaTime)
        {
            _TickForUIWindowLeftAxis(deltaTime);
            _TickForUIWindowKeys(deltaTime);
        }

        private static void _TickForUIWindowLeftAxis(float deltaTime)
        {
            _TickForTouchScreenLeftAxis(deltaTime);
        }

        private static void _TickForUIWindowKeys(float deltaTime)
        {
            for (int i = 0; i < _keysCount; ++i)
            {
                // A key with any injected flag set ignores the keyboard entirely; otherwise its
                // J/K/U/I/O/L key is polled.
                if (_keysHoldButton[i] || _keysDownButton[i] || _keysUpButton[i])
                {
                    _keysHold[i] = _keysHoldButton[i];
                    _keysDown[i] = _keysDownButton[i];
                    _keysUp[i] = _keysUpButton[i];
                }
                else
                {
                    _keysHold[i] = Input.GetKey(_keyboardKeys[i]);
                    _keysDown[i] = Input.GetKeyDown(_keyboardKeys[i]);
                    _keysUp[i] = Input.GetKeyUp(_keyboardKeys[i]);
                }

                _keysTimer[i].Increase(deltaTime);
                if (!_keysHold[i] && !_keysUp[i])
                {
                    _keysTimer[i].Reset();
                }
            }
        }

        public static bool IsLeftAxisHold()
        {
            return _leftAxisHold;
        }

        /// <summary>
        /// Hold times are in the units of the deltaTime passed to Tick.
        /// </summary>
        public static float GetLeftAxisHoldTime()
        {
            return _leftAxisTimer.Current;
        }

        public static Vector2 GetLeftAxisPosition()
        {
            return _leftAxisFingerDownPosition;
        }

        public static Vector2 GetLeftAxisDirection()
        {
            return _leftAxisDirection;
        }

        public static bool IsKeyHold(VirtualJoystickKey key)
        {
            return _keysHold[(int)key];
        }

        public static float GetKeyHoldTime(VirtualJoystickKey key)
        {
            return _keysTimer[(int)key].Current;
        }

        public static bool IsKeyDown(VirtualJoystickKey key)
        {
            return _keysDown[(int)key];
        }

        public static bool IsKeyUp(VirtualJoystickKey key)
        {
            return _keysUp[(int)key];
        }

        /// <summary>
        /// Returns every axis and key to released, including injected UI flags and finger IDs, and
        /// zeroes all timers.
        /// </summary>
        public static void Reset()
        {
            _leftAxisFingerDownPosition = Vector2.zero;
            _leftAxisFingerID = -1;
            _leftAxisHold = false;
            _leftAxisDirection = Vector2.zero;
            _leftAxisTimer.Reset();

            for (int i = 0; i < _keysCount; ++i)
            {
                _keysFingerID[i] = -1;
                _keysHold[i] = false;
                _keysDown[i] = false;
                _keysUp[i] = false;

                _keysHoldButton[i] = false;
                _keysDownButton[i] = false;
                _keysUpButton[i] = false;

                _keysTimer[i].Reset();
            }
        }

        public static void Tick(float deltaTime)
        {
            // The skill editor ticks the joystick without a stage unit manager: no host unit then.
            var hostPlayerUnit = Client.GameStageUnitManager.Instance?.HostPlayer;

            // The StopTick and sleep checks apply only when a host player exists; otherwise
            // ticking always proceeds.
            if (hostPlayerUnit != null)
            {
                if (StopTick)
                {
                    return;
                }

                // A sleeping host unit stops input only when the host player controller has no
                // host player.
                if (hostPlayerUnit.Sleep && (Client.Character.HostPlayerController.GetHostPlayer() == null))
                {
                    return;
                }
            }

            // Call order sets priority: touch and UI buttons first, then the keyboard axis, then
            // the gamepad. Each later source runs only while _leftAxisHold is still false.
            _TickForUIWindow(deltaTime);

            if (!_leftAxisHold)
            {
                _TickForKeyboardLeftAxis(deltaTime);
            }

            // Joystick buttons are polled only when no source held the axis, so dragging the stick
            // or holding a movement key suppresses them.
            if (!_leftAxisHold)
            {
                _TickForGamepad(deltaTime);
                _TickForJoysticButtons(deltaTime);
            }
        }

        /// <summary>
        /// Must match the length of every per-key table.
        /// </summary>
        private const int _keysCount = 6;

        private static KeyCode[] _joystickButtons;
        private static KeyCode[] _keyboardKeys;
        private static Vector2[] _keysPosition;
        public static IIgnoreAxisRegionChecker ignoreAxisRegionChecker;

        public static bool StopTick;
        private static bool[] _keysHoldButton;
        private static bool[] _keysDownButton;
        private static bool[] _keysUpButton;
        private static Vector2 _leftAxisFingerDownPosition;
        /// <summary>
        /// -1 means no finger owns the axis, which is also the case when keyboard or gamepad set
        /// it.
        /// </summary>
        private static int _leftAxisFingerID;
        private static bool _leftAxisHold;
        private static Vector2 _leftAxisDirection;
        private static Counter _leftAxisTimer;
        private static int[] _keysFingerID;
        private static bool[] _keysHold;
        private static bool[] _keysDown;
        private static bool[] _keysUp;
        private static Counter[] _keysTimer;
    }
}
