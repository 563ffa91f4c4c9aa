/*
 * Shows connection-related message boxes and hints, taking their text from UIConnectLocaleConfig
 * and UIMessageLocaleConfig. ShowMessageBox tags every box it opens with the signature
 * "ConnectionFailure". ConnectSuccess checks that signature, so a successful reconnect closes only
 * such a box before it shows the success hint.
 */
using System;

using LanraRel;

using Client.UI;
using Metadata;

namespace Client
{
    public static class ConnectUtility
    {
        public enum MsgBoxType
        {
            BacktoLogin = 0,
            ReconnectHint = 1,
        }

        public enum MsgHintType
        {
            LoseConnect = 0,
            StartConnect = 1,
            StartConnectAgain = 2,
            ConnectFailure = 3,
            ConnectSuccess = 4,
            ConnectTimesUp = 5,
        }

        public static bool CanReconnect = true;
		
        public static void ConnectSuccess()
        {
            // A box is closed only when it is visible and carries this signature, so unrelated
            // message boxes stay open.
            if (MessageBox.IsVisible() && MessageBox.Signature == "ConnectionFailure")
            {
                MessageBox.Close();
            }
            CloseConnectUI();
            ShowMessageHint(MsgHintType.ConnectSuccess);
        }

        public static void OpenConnectUI()
        {
        }

        public static void CloseConnectUI()
        {
        }

        /// <summary>
        /// Does nothing when either locale config is missing. The two box types differ in their
        /// text and callback: ReconnectHint wraps onclick so that OpenConnectUI runs first and a
        /// null onclick is allowed, while BacktoLogin passes onclick straight to MessageBox.Show.
        /// </summary>
        public static void ShowMessageBox(MsgBoxType error, OnClickMessageBoxButton onclick)
        {
            UIConnectLocaleConfig uiConnectLocconfig = MetadataManager.Instance.GetConfig<UIConnectLocaleConfig>(false);
            UIMessageLocaleConfig uiMesgLocConfig = MetadataManager.Instance.GetConfig<UIMessageLocaleConfig>(false);
            if(null == uiConnectLocconfig || null == uiMesgLocConfig)
            {
                return;
            }

            switch (error)
            {
                case MsgBoxType.ReconnectHint:
                    MessageBox.Show(uiConnectLocconfig.connect_lose_text, uiConnectLocconfig.connect_lose_content_text, uiMesgLocConfig.ok_text,
                    delegate (UIMessageBoxButton button) {
                        OpenConnectUI();
                        if (onclick != null)
                        {
                            onclick(button);
                        }
                    }, "ConnectionFailure");
                    CloseConnectUI();
                    break;
                case MsgBoxType.BacktoLogin:
                    MessageBox.Show(uiConnectLocconfig.connect_error_title_text, uiConnectLocconfig.connect_error_content_text, uiMesgLocConfig.ok_text, 
                    onclick, "ConnectionFailure");
                    CloseConnectUI();
                    break;
            }
        }

        /// <summary>
        /// Maps each hint type to a string from the connect locale config. A missing config logs an
        /// error and shows no hint.
        /// </summary>
        public static void ShowMessageHint(MsgHintType ConnectDescType)
        {
            UIConnectLocaleConfig UIConnConfig = MetadataManager.Instance.GetConfig<UIConnectLocaleConfig>(false);
            if (null == UIConnConfig)
            {
                Console.Error.WriteLine("No network connection message data.");
                return;
            }

            // Stays empty for any value the switch below does not handle, and that empty string is
            // still passed to MessageHint.Show.
            string WarningMssage = string.Empty;
            switch (ConnectDescType)
            {
                case MsgHintType.LoseConnect:
                    WarningMssage = UIConnConfig.connect_lose_text;
                    break;
                case MsgHintType.StartConnect:
                    WarningMssage = UIConnConfig.start_reconnect_text;
                    break; 
                case MsgHintType.StartConnectAgain:
                    WarningMssage = UIConnConfig.connect_manytimes_text; 
                    break;
                case MsgHintType.ConnectFailure:
                    WarningMssage = UIConnConfig.connect_failure_text;
                    break;
                case MsgHintType.ConnectTimesUp:
                    WarningMssage = UIConnConfig.connect_timesup_text;
                    break;
                case MsgHintType.ConnectSuccess:
                    WarningMssage = UIConnConfig.connect_success_text;
                    break;
            }

            MessageHint.Show(WarningMssage);
        }

    }
}
