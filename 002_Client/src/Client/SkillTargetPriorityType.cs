namespace Client
{
    /// <summary>
    /// Priority a receiver is offered to a selector with; a lower number wins, so fighting
    /// targets come before breakable objects.
    /// </summary>
    public enum SkillTargetPriorityType
    {
        Collect = 0,
        Break = 1,
    }
}
