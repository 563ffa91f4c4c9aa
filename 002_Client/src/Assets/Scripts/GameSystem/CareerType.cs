namespace Assets.Scripts.GameSystem
{
    /// <summary>
    /// The career roles as CareerTypeWrap hands them to scripts (Client.CareerType holds the
    /// careers themselves).
    /// </summary>
    public enum CareerType
    {
        None,
        Tank,
        Dps,
        Heal,
        Support,
        All
    }
}
