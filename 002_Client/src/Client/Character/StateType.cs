namespace Client.Character
{
    /// <summary>
    /// Status keys a character counts beside the EffectType ones (which run up to 255).
    /// </summary>
    public enum StateType
    {
        Dizzy = 256,
    }
}
