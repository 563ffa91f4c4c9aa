/*
 * Wraps a help button and its text label found under a given transform, and fills the label from
 * the function description config. The constructor looks up both controls by the Layout names and
 * sets the text once. Callers reach the button and the root transform through the getters.
 */
using System;
using Unique.UIEngine;
using UnityEngine;
using Metadata;

namespace Client.UI.Window
{
    public class HelpButtonDisplay 
    {
        public HelpButtonDisplay(Transform transform)
        {
            _tranform = transform;

            // With a null transform nothing is looked up, so GetHelpButton returns null.
            if (null != transform)
            {
                _helpButton = Unique.UIEngine.UITools.InitButton(Layout.HelpButton, transform, true);
                _helpContentLabel = Unique.UIEngine.UITools.InitLabel(Layout.HelpContentLabel, transform, true);           
                _Locale();
            }
        }
        private void _Locale()
        {
            FunctionDescConfig functionDescConfig = MetadataManager.Instance.GetConfig<FunctionDescConfig>();
            if (functionDescConfig != null)
            {
                _helpContentLabel.SetTextEx(functionDescConfig.help_button_text);
            }
            else
            {
                // When the config is missing, the label keeps whatever text it already had.
                Console.Error.WriteLine("FunctionDescTemplate Is null?");
            }
        }
        public UIButton GetHelpButton()
        {
            return _helpButton;
        }

        public Transform GetTransform()
        {
            return _tranform;
        }

        private Transform _tranform;
        private UIButton _helpButton;
        private UILabel _helpContentLabel;

        public static class Layout
        {
            public static readonly string HelpButton = "HelpButton";
            public static readonly string HelpContentLabel = "HelpContentLabel";
        }
    }
}
