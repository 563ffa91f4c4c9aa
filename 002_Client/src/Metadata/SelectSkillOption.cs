/*
 * Special skill selection value, where -1 picks the normal attack.
 */
namespace Metadata
{
    public enum SelectSkillOption
    {
        NormalAttack = -1,
    }
}
