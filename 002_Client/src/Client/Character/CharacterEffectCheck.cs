namespace Client.Character
{
    /// <summary>
    /// Effect checks a character answers beside its skill effects.
    /// </summary>
    public static class CharacterEffectCheck
    {
        /// <summary>
        /// Resistance keys beside the EffectType ones and StateType's (from 1024): FixHeight keeps
        /// a passenger from being moved off its seat height.
        /// </summary>
        public static class EEffectState
        {
            public const int FixHeight = 1025;
        }
    }
}
