namespace Metadata
{
    /// <summary>
    /// 摄像机朝向方式
    /// </summary>
    /// <remarks>
    /// 底层逻辑使用的是跟随目标的逻辑方式
    /// 上层逻辑可以随时随机改变摄像机的朝向行为方式（例如突然摄像机固定，从新设定lookat角度，摄像机固定过程中不跟随target的朝向）
    /// 如果是固定的朝向方式AIWalkController，只需要在角色初始出生时设置成最符合要求的
    /// </remarks>
    public enum CameraLookMode
    {
        /// <summary>
        /// 朝目标方向
        /// </summary>
        FollowTarget,

        /// <summary>
        /// 横版视角
        /// </summary>
        SideScrolling,

        /// <summary>
        /// 固定大小
        /// </summary>
        Fixed,
    }
}
