namespace Metadata
{
    /// <summary>
    /// matches the BubbleDatabase.career.
    /// </summary>
    public enum BubbleCareerEnum
    {
        /// <summary>
        /// 全职业通用的对话
        /// </summary>
        All = 0,

        /// <summary>
        /// No career restriction (TalkBubbleManager tests selfCareer and hostCareer against it):
        /// the database's 0, the same value as All.
        /// </summary>
        NONE = 0,

        /// <summary>
        /// 火炎子职业气泡对话
        /// </summary>
        Emberblade = 1,

        /// <summary>
        /// 妖狐子职业气泡对话
        /// </summary>
        Kitsune = 2,

        /// <summary>
        /// 机工子职业气泡对话
        /// </summary>
        Engineer = 3,

        /// <summary>
        /// 傀儡子职业气泡对话
        /// </summary>
        Doll = 4,

        /// <summary>
        /// 其他
        /// </summary>
        Other = 5,
    }
}
