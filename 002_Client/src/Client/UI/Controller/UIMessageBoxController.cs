/*
 * Runs the message box window's logic. The static MessageBox helpers call in here to set text,
 * sounds and button sprites. The window forwards button clicks back through the OnPress methods.
 * Each click hides the box, then reports which button was pressed to the single OnClicked
 * callback. Sprite overrides from SetButtonRisk or SetMessageBoxButtonColor last until the box
 * hides, because hiding resets them. Audio overrides are left alone on hide.
 */
using System;

using UnityEngine;
using Unique.UIEngine;
using Client.UI.Window;
using Client.UI;

namespace Client.UI.Controller
{
    public class UIMessageBoxController : UIController<UIMessageBoxWindow, UIMessageBoxController>
    {
        /// <summary>
        /// Filled lazily by GetRiskSprite. The index is the risk's numeric value minus one, so a
        /// risk whose value is 1 reads entry 0.
        /// </summary>
        private string[] riskNormalSprite;
        private string[] riskPressedSprite;

        protected override string _WindowResource
        {
            get { return "UI/Win_MessageBox"; }
        }

        /// <summary>
        /// Holds the one receiver of click results, and assigning it replaces any earlier listener.
        /// When it is null, clicks still hide the box but report to no one.
        /// </summary>
        public OnClickMessageBoxButton OnClicked;

        public void SetSampleSingleOk(String title, String content, String ok)
        {
            _window.SetSampleSingleOk(title, content, ok);
        }

        public void SetSampleOKandCancel(String title, String content, String ok, String cancel)
        {
            _window.SetSampleOKandCancel(title, content, ok, cancel);
        }

        public void SetSampleOKandCancelandBk(String title, String content, String ok, String cancel, Boolean background)
        {
            _window.SetSampleOKandCancelandBk(title, content, ok, cancel, background);
        }

        public void SetButtonAudioName(UIMessageBoxButton whichButton, string audioName)
        {
            _window.SetButtonAudioName(whichButton, audioName);
        }

        /// <summary>
        /// A risk with no matching sprite yields null names, and the window's Tint treats null as
        /// restoring the button's original sprites.
        /// </summary>
        public void SetButtonRisk(UIMessageBoxButton whichButton, UIMessageBoxButtonRisk risk)
        {
            string normal, pressed;
            GetRiskSprite(risk, out normal, out pressed);
            _window.SetButtonColor(whichButton, normal, pressed);
        }

        public void ResetButtonAudioName()
        {
            _window.ResetButtonAudioName();
        }

        public void ResetButtonRisk()
        {
            _window.ResetButtonColor();
        }

        /// <summary>
        /// The center button is the only button in the single-button layout, so it reports Ok, the
        /// same result as the OK button.
        /// </summary>
        public void OnPressBtnCenter()
        {
            // The box is hidden before the callback runs. A callback that shows a new message box
            // therefore finds this one already hidden and does not close it a second time.
            Visible = false;

            if (OnClicked != null)
            {
                OnClicked(UIMessageBoxButton.Ok);
            }
        }

        public void OnPressBtnOK()
        {
            Visible = false;

            if (OnClicked != null)
            {
                OnClicked(UIMessageBoxButton.Ok);
            }
        }

        public void OnPressBtnCancel()
        {
            Visible = false;

            if (OnClicked != null)
            {
                OnClicked(UIMessageBoxButton.Cancel);
            }
        }

        public void OnPressBtnBackground()
        {
            Visible = false;

            if (OnClicked != null)
            {
                OnClicked(UIMessageBoxButton.Background);
            }
        }

        /// <summary>
        /// MessageBox calls this before reusing a visible box. The previous caller's callback hears
        /// Close before the new callback is installed.
        /// </summary>
        public void Close()
        {
            Visible = false;

            if (OnClicked != null)
            {
                OnClicked(UIMessageBoxButton.Close);
            }
        }

        public override void Tick(float deltaTime)
        {

        }

        protected override void _OnLoadImpl()
        {

        }

        protected override void _OnDisposeImpl()
        {

        }

        protected override void _OnShowImpl()
        {

        }

        /// <summary>
        /// Hiding undoes any sprite override, so the next message starts with the sprites recorded
        /// when the window was set up.
        /// </summary>
        protected override void _OnHideImpl()
        {
            ResetButtonRisk();
        }

        /// <summary>
        /// Trace: a risk value of 1 tests 1 &lt; 1, which is false, so it reads entry 0, the "r"
        /// sprite pair. A value of 2 tests 1 &lt; 2, which is true, so both names are null. None
        /// gives null for both.
        /// </summary>
        private void GetRiskSprite(UIMessageBoxButtonRisk risk, out string normal, out string pressed)
        {
            if (riskNormalSprite == null)
            {
                riskNormalSprite = new string[] { "Public_Button_03_r_normal" };
            }
            if (riskPressedSprite == null)
            {
                riskPressedSprite = new string[] { "Public_Button_03_r_press" };
            }
            if ((risk == UIMessageBoxButtonRisk.None) || (riskNormalSprite == null) || (riskNormalSprite.Length < (int)risk))
            {
                normal = null;
            }
            else
            {
                normal = riskNormalSprite[(int)risk - 1];
            }
            if ((risk == UIMessageBoxButtonRisk.None) || (riskPressedSprite == null) || (riskPressedSprite.Length < (int)risk))
            {
                pressed = null;
            }
            else
            {
                pressed = riskPressedSprite[(int)risk - 1];
            }
        }

        /// <summary>
        /// Red, Green and Blue each pick a fixed sprite pair. Any other color leaves empty names,
        /// which the window treats as restoring the original sprites. The method returns quietly
        /// while no window exists.
        /// </summary>
        public void SetMessageBoxButtonColor(UIMessageBoxButton button, UIMessageBoxButtonColor color)
        {
            if (_window == null)
                return;

            string normal = string.Empty;
            string pressed = string.Empty;
            if (color == UIMessageBoxButtonColor.Red)
            {
                normal = "Public_Button_03_r_normal";
                pressed = "Public_Button_03_r_press";
            }
            else if (color == UIMessageBoxButtonColor.Green)
            {
                normal = "Public_Button_03_g_normal";
                pressed = "Public_Button_03_g_press";
            }
            else if (color == UIMessageBoxButtonColor.Blue)
            {
                normal = "Public_Button_03_b_normal";
                pressed = "Public_Button_03_b_press";
            }
            _window.SetButtonColor(button, normal, pressed);
        }
    }
}
