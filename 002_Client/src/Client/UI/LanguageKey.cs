/*
 * Keys for the children of the message window and the update window. CreatePath returns the key
 * unchanged, so each value has to match a child's name exactly. Every value is the same text as
 * its constant's name.
 */
namespace Client.UI
{
    /// <summary>
    /// Keys of the controls of the message and update windows; AssetPath.CreatePath makes the child path.
    /// </summary>
    public static class LanguageKey
    {
        /// <summary>
        /// The message window's content and title labels.
        /// </summary>
        public const string UI_MESSAGE_LABEL_CONTENT = "UI_MESSAGE_LABEL_CONTENT";
        public const string UI_MESSAGE_LABEL_TITLE = "UI_MESSAGE_LABEL_TITLE";
        /// <summary>
        /// Its right, centre and left message box buttons.
        /// </summary>
        public const string UI_MESSAGE_MESSAGEBOX_RIGHT = "UI_MESSAGE_MESSAGEBOX_RIGHT";
        public const string UI_MESSAGE_MESSAGEBOX_CENTER = "UI_MESSAGE_MESSAGEBOX_CENTER";
        public const string UI_MESSAGE_MESSAGEBOX_LEFT = "UI_MESSAGE_MESSAGEBOX_LEFT";
        /// <summary>
        /// Title, content and button of the network message.
        /// </summary>
        public const string UI_MESSAGE_NET_TITLE = "UI_MESSAGE_NET_TITLE";
        public const string UI_MESSAGE_NET_CONTENT = "UI_MESSAGE_NET_CONTENT";
        public const string UI_MESSAGE_NET_BUTTON = "UI_MESSAGE_NET_BUTTON";
        /// <summary>
        /// The _GO keys are separate children from the button keys without the suffix, and each is
        /// looked up by its own name.
        /// </summary>
        public const string UI_MESSAGE_MESSAGEBOX_RIGHT_GO = "UI_MESSAGE_MESSAGEBOX_RIGHT_GO";
        public const string UI_MESSAGE_MESSAGEBOX_CENTER_GO = "UI_MESSAGE_MESSAGEBOX_CENTER_GO";
        public const string UI_MESSAGE_MESSAGEBOX_LEFT_GO = "UI_MESSAGE_MESSAGEBOX_LEFT_GO";
        public const string UI_MESSAGE_NET_BUTTON_GO = "UI_MESSAGE_NET_BUTTON_GO";
        /// <summary>
        /// The normal message panel and the network one.
        /// </summary>
        public const string UI_MESSAGE_NORMAL_PANEL = "UI_MESSAGE_NORMAL_PANEL";
        public const string UI_MESSAGE_NET_PANEL = "UI_MESSAGE_NET_PANEL";
        /// <summary>
        /// Labels of the update window.
        /// </summary>
        public const string UI_UPDATEBACKUP_LABEL_VERSION = "UI_UPDATEBACKUP_LABEL_VERSION";
        public const string UI_UPDATEBACKUP_LABEL_SERVERHTTP = "UI_UPDATEBACKUP_LABEL_SERVERHTTP";
        public const string UI_UPDATEBACKUP_LABEL_EXPLAIN = "UI_UPDATEBACKUP_LABEL_EXPLAIN";
        public const string UI_UPDATEBACKUP_LABEL_PROGRESSTOP = "UI_UPDATEBACKUP_LABEL_PROGRESSTOP";
        public const string UI_UPDATEBACKUP_LABEL_PROGRESSBOTTOM = "UI_UPDATEBACKUP_LABEL_PROGRESSBOTTOM";
        /// <summary>
        /// The two progress sliders, paired with the progress labels above.
        /// </summary>
        public const string UI_UPDATEBACKUP_SLIDER_PROGRESSTOP = "UI_UPDATEBACKUP_SLIDER_PROGRESSTOP";
        public const string UI_UPDATEBACKUP_SLIDER_PROGRESSBOTTOM = "UI_UPDATEBACKUP_SLIDER_PROGRESSBOTTOM";
        /// <summary>
        /// The update window's health advice.
        /// </summary>
        public const string UI_UPDATEBACKUP_HEALTH_ADVICE = "UI_UPDATEBACKUP_HEALTH_ADVICE";
    }
}
