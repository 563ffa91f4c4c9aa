namespace Client.Character
{
    /// <summary>
    /// Status keys a character counts beside the EffectType ones, numbered clear of them from
    /// 1024 on.
    /// </summary>
    public enum StateType
    {
        Dizzy = 1024,
    }
}
