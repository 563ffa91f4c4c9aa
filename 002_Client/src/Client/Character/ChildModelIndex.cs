namespace Client.Character
{
    /// <summary>
    /// Slots of the models a character carries as children (weapons in each hand); TotalCount
    /// sizes the per-slot arrays and must stay last.
    /// </summary>
    public enum ChildModelIndex
    {
        LeftHand,
        RightHand,
        TotalCount
    }
}
