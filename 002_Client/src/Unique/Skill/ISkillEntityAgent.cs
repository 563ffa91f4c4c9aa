namespace Unique.Skill
{
    /// <summary>
    /// A skill participant that stands in the world as an entity (a character).
    /// </summary>
    public interface ISkillEntityAgent : ISkillParticipant
    {
    }
}
