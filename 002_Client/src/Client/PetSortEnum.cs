namespace Client
{
    /// <summary>
    /// This is offset by one from PetTeamEnum: Second is 2 here but 1 there. Map between them
    /// explicitly rather than casting.
    /// </summary>
    public enum PetSortEnum
    {
        None = 0,
        First,
        Second,
        Third
    }
}
