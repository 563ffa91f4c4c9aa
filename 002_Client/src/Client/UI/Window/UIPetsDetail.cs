/*
 * Pet detail window enums: which dialogue is open, which upgrade result is shown, and which right
 * panel is active.
 */
namespace Client.UI.Window
{
    public enum UIPetsDetailDialogue
    {
        None,
        Level,
        Star,
        Gradation,
        Rebirth,
        Brief,
    }

    public enum UIPetsDetailResult
    {
        None,
        UpStarResult,
        UpGradationResult,
        RebirthResult,
    }

    public enum UIPetsDetailRightPanel
    {
        None,
        Info,
        Mate,
    }
}
