namespace Client
{
    /// <summary>
    /// Result codes of CastSkillRequirement, which returns an int; 0 means the skill can be cast.
    /// </summary>
    public static class CastSkillRequirementResult
    {
        public const int Accept = 0;
    }
}
