/*
 * Role creation screen play events, ending in Count (4), and its play states.
 */
namespace Client.UI.Window
{
    public enum UIRoleCreatePlayEventType
    {
        None,
        ChangeCareer,
        ChangeGenderOrLook,
        Poke,
        Count,
    };

    public enum UIRoleCreatePlayStateType
    {
        None,
        Waiting,
        Moving,
        Standing,
        Poking
    }
}
