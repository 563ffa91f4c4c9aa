namespace Metadata
{
    /// <summary>
    /// play a prologue effect.
    /// </summary>
    public enum BossAudioType
    {
        /// <summary>
        /// _internalCount must stay last.
        /// </summary>
        Junior,
        Senior,
        Ultimate,
        Rock,
        Factory_A, // for ex_metallurgical
        Factory_B,
        _internalCount,
    }
}
