namespace Unique.Skill
{
    /// <summary>
    /// Priority of a receiver for a selector: a lower level wins; Level9 is the lowest, where a
    /// selector starts.
    /// </summary>
    public enum SkillReceiverSelectorPriorityLevel
    {
        Level9 = 9,
    }
}
