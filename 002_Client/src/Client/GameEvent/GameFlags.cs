/*
 * Game event flags: life state, pet switch outcomes and pet switch methods; the last two are
 * exposed to Lua.
 */
namespace Client.GameEvent
{
    /// <summary>
    /// Unknown is zero, the default for an unset value.
    /// </summary>
    public enum LiveOrDie
    {
        Unknown,
        Die,
        Live,
        Revive
    }

    [Lua.Wrappable]
    public enum PetSwitchResult
    {
        Unknown,

        Success,

        HasChangedAlready,

        TargetPetIsDead,

        CantFindTargetPet,

        CantFindCandidatePet,

        SwitchOutPetFail,

        SwitchSuccess,

        FallAreaChanged,

        InterruptByPerform,

        InterruptByBuff,

        SwitchInPetFail,
    }

    [Lua.Wrappable]
    public enum PetSwitchWay
    {
        Target,

        Hand,

        Auto,

        Force,

        Manual,
    }
}
