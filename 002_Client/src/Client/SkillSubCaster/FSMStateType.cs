/*
 * Sub-caster states from Born (0) through CastSkill and Dead to Disapper.
 */
namespace Client.SkillSubCaster
{
    public enum FSMStateType
    {
        Born = 0,

        CastSkill,

        Dead,

        Disapper,
    }
}
