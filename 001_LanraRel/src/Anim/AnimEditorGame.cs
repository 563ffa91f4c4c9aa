/*
 * Hosts two optional editor managers on a MonoBehaviour and gives them Unity's lifecycle: Start, a
 * Tick every frame, LateTick for the game manager only, and Stop when disabled. It also drives a
 * free-fly camera for the first child Camera. Holding the right or middle mouse button enables
 * WASD/QE movement in the camera's local space and mouse-look measured from where the drag began.
 * When the screen size changes, the camera's field of view is converted through AnimUtil so the
 * framing carries over to the new size.
 */
using UnityEngine;

namespace Anim
{
    public class AnimEditorGame : MonoBehaviour
    {
        public IAnimEditorManager windowManager;

        public IAnimEditorManager gameManager;

        /// <summary>
        /// These are distances per frame with no deltaTime scaling, so movement speed follows the
        /// frame rate. The right button uses the fast value and the middle button the slow one.
        /// </summary>
        private const float FastMoveDelta = 0.2f;

        private const float SlowMoveDelta = 0.05f;

        private Camera animCamera;

        private bool rightMousePressed;

        private bool middleMousePressed;

        private Vector3 initCameraRotation;

        private Vector2 initMousePosition;

        /// <summary>
        /// Last seen screen size, compared every frame to detect a resize.
        /// </summary>
        private int oldScreenWidth;

        private int oldScreenHeight;

        private void Start()
        {
            Vector2 screenSize = AnimUtil.ScreenSize;
            oldScreenWidth = (int) screenSize.x;
            oldScreenHeight = (int) screenSize.y;

            if (gameManager != null)
            {
                gameManager.Start(gameObject);
            }

            if (windowManager != null)
            {
                windowManager.Start(gameObject);
            }
        }

        private void Update()
        {
            if (gameManager != null)
            {
                gameManager.Tick(Time.deltaTime);
            }

            if (windowManager != null)
            {
                windowManager.Tick(Time.deltaTime);
            }

            if (animCamera == null)
            {
                // The search repeats every frame until a child camera exists, so a camera created
                // after Start is still picked up.
                animCamera = GetComponentInChildren<Camera>();
            }

            if (animCamera != null)
            {
                Transform camTransform = animCamera.transform;

                // 视口变化
                UpdateScreenResolution();

                // A new press of either button resets the drag origin. Both flags come only from
                // this frame's presses, so pressing one button while the other is held leaves the
                // held one inactive until it is pressed again.
                if (Input.GetMouseButtonDown(1) || Input.GetMouseButtonDown(2))
                {
                    rightMousePressed = Input.GetMouseButtonDown(1);
                    middleMousePressed = Input.GetMouseButtonDown(2);
                    initCameraRotation = camTransform.localEulerAngles;
                    initMousePosition = Input.mousePosition;
                }

                if (Input.GetMouseButtonUp(1))
                {
                    rightMousePressed = false;
                }

                if (Input.GetMouseButtonUp(2))
                {
                    middleMousePressed = false;
                }

                if (rightMousePressed || middleMousePressed)
                {
                    // If both buttons went down in the same frame, the right button's fast speed
                    // wins.
                    float speed = rightMousePressed ? FastMoveDelta : SlowMoveDelta;
                    if (Input.GetKey(KeyCode.W))
                    {
                        camTransform.Translate(0, 0, speed, Space.Self);
                    }

                    if (Input.GetKey(KeyCode.S))
                    {
                        camTransform.Translate(0, 0, -speed, Space.Self);
                    }

                    if (Input.GetKey(KeyCode.D))
                    {
                        camTransform.Translate(speed, 0, 0, Space.Self);
                    }

                    if (Input.GetKey(KeyCode.A))
                    {
                        camTransform.Translate(-speed, 0, 0, Space.Self);
                    }

                    if (Input.GetKey(KeyCode.E))
                    {
                        camTransform.Translate(0, speed, 0, Space.Self);
                    }

                    if (Input.GetKey(KeyCode.Q))
                    {
                        camTransform.Translate(0, -speed, 0, Space.Self);
                    }

                    // Rotation is set absolutely from the drag origin rather than accumulated: a
                    // full screen height of vertical travel adds 90 degrees of pitch and a full
                    // width adds 180 degrees of yaw. Example on 1920x1080: moving the mouse 100 px
                    // right gives rotationMouse.x = -100 and yaw +9.375; moving it 108 px up gives
                    // rotationMouse.y = -108 and pitch -9.
                    Vector2 rotationMouse = initMousePosition - new Vector2(Input.mousePosition.x, Input.mousePosition.y);
                    camTransform.localEulerAngles = initCameraRotation + new Vector3(90 * rotationMouse.y / Screen.height, -180 * rotationMouse.x / Screen.width, 0);
                }
            }
        }

        // 处理视口变化
        private void UpdateScreenResolution()
        {
            Vector2 screenSize = AnimUtil.ScreenSize;
            // On a resize, the current fov is first mapped back to its letterbox value using the
            // old size, then expanded again for the current size. The out ratio is not used, and
            // the stored size is updated only inside the camera check.
            if (oldScreenWidth != (int) screenSize.x || oldScreenHeight != (int) screenSize.y)
            {
                if (animCamera != null)
                {
                    // 视角转换
                    float ratio;
                    float originFov = AnimUtil.FovFullToLetterBox(animCamera.fieldOfView,
                        new Vector2(oldScreenWidth, oldScreenHeight));
                    animCamera.fieldOfView = AnimUtil.FovLetterBoxToFull(originFov, out ratio);

                    oldScreenWidth = (int) screenSize.x;
                    oldScreenHeight = (int) screenSize.y;
                }
            }
        }

        /// <summary>
        /// Only the game manager gets a late tick; the window manager is ticked in Update alone.
        /// </summary>
        private void LateUpdate()
        {
            if (gameManager != null)
            {
                gameManager.LateTick(Time.deltaTime);
            }
        }

        /// <summary>
        /// Both managers are stopped on disable, game manager first, in the same order they were
        /// started.
        /// </summary>
        private void OnDisable()
        {
            if (gameManager != null)
            {
                gameManager.Stop();
            }

            if (windowManager != null)
            {
                windowManager.Stop();
            }
        }
    }
}
