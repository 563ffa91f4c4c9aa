/*
 * Whether a character stays rooted or moves freely while casting a skill.
 */
namespace Metadata
{
    public enum CastSkillMove
    {
        RootWhenCast = 0,   // 释放技能时，停止角色位置。
        ManuallyMove,       // 用户自行操作，角色位置有操作。
    }
}
