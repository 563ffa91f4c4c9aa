/*
 * Combinable camera control bits: position 1, orientation 2, fov 4, follow distance 8.
 */
namespace Metadata
{
    /// <summary>
    /// 操作摄像机的控制开关
    /// </summary>
    public enum ControlCameraMask
    {
        CtrlPosition = 0x1,
        CtrlOrientation = 0x2,
        CtrlFov = 0x4,
        CtrlFollowDistance = 0x8,
    }
}
