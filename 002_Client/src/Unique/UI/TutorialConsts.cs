namespace Unique.UI
{
    /// <summary>
    /// Keys of the per-role settings the tutorial and cut-scene checks read.
    /// </summary>
    public static class TutorialConsts
    {
        public static class UserSetting
        {
            /// <summary>
            /// Prefix of a cut-scene's play record, followed by the template id; TLAnimAPI.AnimFinish
            /// writes it.
            /// </summary>
            public const string AnimationState = "anim_";
        }
    }
}
