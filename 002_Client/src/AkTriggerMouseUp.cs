/// Posts a Wwise event when a GameObject is clicked on.

public class AkTriggerMouseUp : AkTriggerBase
{
    void OnMouseUp()
    {
        // Null when nothing is registered; handlers receive no GameObject here.
        if (triggerDelegate != null)
        {
            triggerDelegate(null);
        }
    }
}
