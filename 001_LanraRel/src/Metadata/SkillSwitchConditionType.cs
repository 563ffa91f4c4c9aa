/*
 * Skill switch condition kinds start at 1, so Mark is 2, Pose is 3, and 0 has no name.
 */
namespace Metadata
{
	public enum SkillSwitchConditionType
	{
		CharacterState = 1,
		Mark,
		Pose
	}
}
