/*
 * Window for entering a CD key. Initialisation finds the input panel, the text input and the
 * activate button, wires the button's click handler and starts with the panel hidden. A click
 * sends a non-empty key to the CD-key utility for checking. An empty key shows a localized hint
 * instead.
 */
using UnityEngine;
using Unique.UIEngine;
using Unique;
using Client.UI.Controller;
using Metadata;

namespace Client.UI.Window
{
    public class UICdKeyWindow : UIWindow<UICdKeyWindow, UICdKeyController>
    {
        private UIInput _inputName;
        private Transform _inputWindow;

        protected override void _InitialiseImpl()
        {
            base._InitialiseImpl();
            // The panel is found under InputWindow, while the input and the button are found by
            // paths starting at T_CdKeyWindow.
            _inputWindow = UITools.InitTransform("InputWindow/T_CdKeyWindow", _transform, false);

            _inputName = UITools.InitInput("T_CdKeyWindow/_inputName", _transform);

            UIButton ActiveButton = UITools.InitButton("T_CdKeyWindow/ButtonActive", _transform);
            if (null != ActiveButton)
            {
                _RegisterButtonClick(ActiveButton.gameObject, delegate(GameObject go) { _onClickActiveButton(go); });
            }

            // The input panel starts hidden until the controller asks to show it.
            SetInputWindowVisible(false);
        }

        public void SetInputWindowVisible(bool b)
        {
            _inputWindow.SetActiveEx(b);
        }

        void _onClickActiveButton(GameObject go)
        {
            // Clicks are ignored while a check is in progress, so only one request runs at a time.
            if (CdKey.CdKeyUtility.Instance.Verifying)
            {
                Console.WriteLine("cdKeyUtility verifying ...");
                return;
            }
            
            string name = _inputName.value;            
            if ( name.Length > 0)
            {
               	CdKey.CdKeyUtility.Instance.VerifyCdKey(name, 5);
            }
            else
            {
                // The hint text comes from the reserve1 field of the common locale config.
                CommonLocaleConfig localeConfig = MetadataManager.Instance.GetConfig<CommonLocaleConfig>();
                MessageHint.Show(localeConfig.reserve1);
            }
        }

    }// class UICdKeyWindow
} // namespace Client
