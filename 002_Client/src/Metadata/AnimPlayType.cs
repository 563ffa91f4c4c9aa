namespace Metadata
{
    /// <summary>
    /// 动画播放模式。严禁修改任何数值，动画制作人员要使用这些数值。用字符加上这些数值作为命名后缀，用来控制动画资源显示。
    /// </summary>
    public enum AnimPlayType
    {
        /// <summary>
        /// Animation asset names use these numbers as suffixes, so they must not change.
        /// </summary>
        Never = 0,      // 不播放

        Once = 1,       // 播放一次

        Always = 2,     // 永远播放
    }
}
