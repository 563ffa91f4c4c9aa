/*
 * String keys and bit values for user settings, plus helpers that build keys for each index.
 */
namespace Client.UserConfig {
    public static class UserConfigs {
        /// <summary>
        /// Const keys are fixed at compile time, while the static string fields below can be
        /// reassigned at run time.
        /// </summary>
        public const string GameMiscSettings = "GameMiscSettings";
        /// <summary>
        /// Each member is a separate single bit and 0x4 is unused, so several members can be OR-ed
        /// into one mask and tested with AND.
        /// </summary>
        public enum GameMiscSettingsType {
            HideElsePlayer = 0x1,
            MuteBackgroundMusic = 0x2,
            MuteSfx = 0x8,

            DisableChangeEquipmentTip = 0x10,
            EnableChatWorldChannelBubble = 0x20,
            DisableChatGuildChannelBubble = 0x40,
            AutoPlayChatSpeech = 0x80,

            ForceFeedback = 0x100,
        }

        public const string HWLevel = "HWLevel";
        public const string TitleMoviePlayState = "TitleMoviePlayState";

        public static string ExampleField = "ExampleField";
        public static string ExampleField2 = "ExampleField2";

        public static string Account = "Account";
        public static string ServerId = "ServerId";
        public static string EnchantType = "EnchantType";
        public static string LastUsedRole = "LastUsedRole";
        
        public static string ShowHideServer = "ShowHideServer";

        /// <summary>
        /// Builds indexed keys: GetServerId(3) gives "ServerId_3", and GetPlayersNum follows the
        /// same pattern.
        /// </summary>
        public static string GetServerId(int i) {
            return string.Format("ServerId_{0}", i.ToString());
        }

        public static string GetPlayersNum(int i) {
            return string.Format("PlayersNum_{0}", i.ToString());
        }
    }
}
