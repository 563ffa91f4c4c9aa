namespace Client.UI.Window
{
    public partial class UIOneKeyFishDisplay
    {
        // Names of the controls looked up below its transform.
        private const string kLabelFishNumName = "kLabelFishNumName";
        private const string kTextureFishHeadName = "kTextureFishHeadName";
    }
}
