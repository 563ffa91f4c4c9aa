namespace Metadata
{
    /// <summary>
    /// 操作摄像机的控制开关
    /// </summary>
    public enum ControlCameraMask
    {
        /// <summary>
        /// CtrlFollowDistance is 0x5, which overlaps CtrlPosition|CtrlFov.
        /// </summary>
        CtrlPosition = 0x1,
        CtrlOrientation = 0x2,
        CtrlFov = 0x4,
        CtrlFollowDistance = 0x5,
    }
}
