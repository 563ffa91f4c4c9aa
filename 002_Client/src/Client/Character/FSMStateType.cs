/*
 * Character state machine states starting at Stand (0), plus the Lua-exposed fishing sub-states,
 * where None is zero.
 */
namespace Client.Character
{
    public enum FSMStateType
    {
        Stand = 0,
        Move,

        ForceAction,

        Rooted,

        Attack,

        ChargeSkill,
        CastSkill,

        Born,
        Dead,
        Revive,

        Disapper,

        Fishing,

        WaitForEncounter,

        Idle,
    }

    [Lua.Wrappable]
    public enum FishingSubState
    {
        None = 0,

        Start = 1,

        HookDown = 2,

        HookUp = 3,

        CastBomb = 4,
    }
}
