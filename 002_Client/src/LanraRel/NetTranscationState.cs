namespace LanraRel
{
    public enum NetTranscationState
    {
        /// <summary>
        /// for submitted & jammed.
        /// </summary>
        WaitingStart,

        /// <summary>
        /// for entering battle
        /// </summary>
        WaitingComplete,
    }
}
