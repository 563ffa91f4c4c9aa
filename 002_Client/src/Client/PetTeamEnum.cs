namespace Client
{
    /// <summary>
    /// First is 0, so the value is a zero-based team index.
    /// </summary>
    [Lua.WrappableAttribute]
    public enum PetTeamEnum
    {
        First = 0,
        Second,
        Third,
        Init,
        Formal,
        StageTrailPets,
    }
}
