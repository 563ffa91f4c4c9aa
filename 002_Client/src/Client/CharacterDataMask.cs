/*
 * Sequential codes 1 to 6, not bit flags, pairing absolute and relative HP, MP and move speed.
 */
namespace Client
{
    public enum CharacterDataMask
    {
        None = 0,
        HP_Absolute = 1,
        HP_Relative = 2,
        MP_Absolute = 3,
        MP_Relative = 4,
        MoveSpeed_Absolute = 5,
        MoveSpeed_Relative = 6
    }
}
