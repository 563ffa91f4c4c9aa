/*
 * Runs the visual side of the message box. On initialise it looks up labels, three buttons and a
 * background collider by resource ID, and records each button's starting sprites and sound. It
 * also hooks the click events and forwards each click to the controller. The three SetSample
 * methods pick one of three layouts, write the texts and toggle the label background. Sprite and
 * sound overrides apply per button and are undone from the recorded originals. Any control may be
 * missing, so each use is null-checked.
 */
using System;
using UnityEngine;

using Unique.UIEngine;
using Unique;

namespace Client.UI.Window
{
    public class UIMessageBoxWindow : UIWindow<UIMessageBoxWindow, Controller.UIMessageBoxController>
    {
        private UIButton _buttonCenter;
        private UIButton _buttonOK;
        private UIButton _buttonCancel;
        private Collider _colliderBackground;

        private UILabel _labelTitle;
        private UILabel _labelContent;

        private Transform _transLabelBackground;

        private UILabel _labelCenter;
        private UILabel _labelOK;
        private UILabel _labelCancel;

        private ButtonColors _okColors;
        private ButtonColors _cancelColors;
        private ButtonColors _centerColors;

        private String _okAudioName;
        private String _cancelAudioName;
        private String _centerAudioName;

        /// <summary>
        /// Set to true only in the three-button layout. It decides whether background clicks reach
        /// the controller.
        /// </summary>
        private bool _backgroundActive;

        /// <summary>
        /// Holds a button's sprites as found at initialise, so an override can always be undone.
        /// </summary>
        private class ButtonColors
        {
            public string _normal;
            public string _pressed;

            public void Init(UIButton btn)
            {
                _normal = btn.normalSprite;
                _pressed = btn.pressedSprite;
            }

            /// <summary>
            /// A null or empty name restores that state's original sprite rather than clearing it.
            /// For example, Tint(null, "x", btn) keeps the original normal sprite and sets the
            /// pressed sprite to x.
            /// </summary>
            public void Tint(string normal, string pressed, UIButton btn)
            {
                if (!string.IsNullOrEmpty(normal))
                {
                    btn.normalSprite = normal;
                }
                else
                {
                    btn.normalSprite = _normal;
                }
                if (!string.IsNullOrEmpty(pressed))
                {
                    btn.pressedSprite = pressed;
                }
                else
                {
                    btn.pressedSprite = _pressed;
                }
            }

            public void Reset(UIButton btn)
            {
                btn.normalSprite = _normal;
                btn.pressedSprite = _pressed;
            }
        }

        public UIMessageBoxWindow()
        {
            _okColors = new ButtonColors();
            _cancelColors = new ButtonColors();
            _centerColors = new ButtonColors();
        }

        /// <summary>
        /// Layout 1: only the center button shows, labelled with ok, and background clicks are off.
        /// </summary>
        public void SetSampleSingleOk(String title, String content, String ok)
        {
            _SetButton(1);
            _SetTitleContent(title, content);
            _SetCenter(ok);
            _SetBackGroundLabel(false);
        }

        public void SetSampleOKandCancel(String title, String content, String ok, String cancel)
        {
            _SetButton(2);
            _SetTitleContent(title, content);
            _SetOKandCancel(ok, cancel);
            _SetBackGroundLabel(false);
        }

        /// <summary>
        /// Layout 3 turns on background clicks regardless of the background argument, which only
        /// shows or hides the label background.
        /// </summary>
        public void SetSampleOKandCancelandBk(String title, String content, String ok, String cancel, Boolean background)
        {
            _SetButton(3);
            _SetTitleContent(title, content);
            _SetOKandCancel(ok, cancel);
            _SetBackGroundLabel(background);
        }

        /// <summary>
        /// Any exception is logged and swallowed. Every control not yet found stays null, and later
        /// code copes through its null checks.
        /// </summary>
        protected override void _InitialiseImpl()
        {
            try
            {
                _labelTitle = _GetControlByResourceID<UILabel>("MessageBoxWindow_Title_Label");
                _labelContent = _GetControlByResourceID<UILabel>("MessageBoxWindow_Content_Label");

                _transLabelBackground = _GetControlByResourceID<Transform>("MessageBoxWindow_LabelBackground");
                _labelCenter = _GetControlByResourceID<UILabel>("MessageBoxWindow_Center_Label");
                _labelOK = _GetControlByResourceID<UILabel>("MessageBoxWindow_OK_Label");
                _labelCancel = _GetControlByResourceID<UILabel>("MessageBoxWindow_Cancel_Label");

                _buttonCenter = _GetControlByResourceID<UIButton>("MessageBoxWindow_Center_Button");
                _buttonOK = _GetControlByResourceID<UIButton>("MessageBoxWindow_OK_Button");
                _buttonCancel = _GetControlByResourceID<UIButton>("MessageBoxWindow_Cancel_Button");
                // Fetched as a BoxCollider but stored as a Collider; only its GameObject is used,
                // to receive clicks.
                _colliderBackground = _GetControlByResourceID<BoxCollider>("MessageBoxWindow_Background_BoxCollider");

                if (_buttonCenter != null)
                {
                    // The originals are captured here, before any override, and give
                    // ResetButtonAudioName and ResetButtonColor their baseline.
                    _centerAudioName = _buttonCenter.audioName;
                    _centerColors.Init(_buttonCenter);
                    UIEventListener.Get(_buttonCenter.gameObject).onClick += _OnClickCenter;
                }

                if (_buttonOK != null)
                {
                    _okAudioName = _buttonOK.audioName;
                    _okColors.Init(_buttonOK);
                    UIEventListener.Get(_buttonOK.gameObject).onClick += _OnClickOK;
                }

                if (_buttonCancel != null)
                {
                    _cancelAudioName = _buttonCancel.audioName;
                    _cancelColors.Init(_buttonCancel);
                    UIEventListener.Get(_buttonCancel.gameObject).onClick += _OnClickCancel;
                }

                if (_colliderBackground != null)
                {
                    UIEventListener.Get(_colliderBackground.gameObject).onClick += _OnClickBackground;
                }
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e.ToString());
            }
        }

        /// <summary>
        /// Removes exactly the handlers added in _InitialiseImpl, guarded by the same null checks.
        /// </summary>
        protected override void _DisposeImpl()
        {
            if (_buttonCenter != null)
            {
                UIEventListener.Get(_buttonCenter.gameObject).onClick -= _OnClickCenter;
            }

            if (_buttonOK != null)
            {
                UIEventListener.Get(_buttonOK.gameObject).onClick -= _OnClickOK;
            }

            if (_buttonCancel != null)
            {
                UIEventListener.Get(_buttonCancel.gameObject).onClick -= _OnClickCancel;
            }

            if (_colliderBackground != null)
            {
                UIEventListener.Get(_colliderBackground.gameObject).onClick -= _OnClickBackground;
            }
        }

        protected override void _OnShowImpl()
        {
            
        }

        protected override void _OnHideImpl()
        {
            
        }

        /// <summary>
        /// Close addresses the center button. Background and any other value change nothing,
        /// because the switch has no case for them.
        /// </summary>
        public void SetButtonAudioName(UIMessageBoxButton whichButton, string audioName)
        {
            switch (whichButton)
            {
                case UIMessageBoxButton.Close:
                    if (_buttonCenter != null)
                    {
                        _buttonCenter.audioName = audioName;
                    }
                    break;
                case UIMessageBoxButton.Ok:
                    if (_buttonOK != null)
                    {
                        _buttonOK.audioName = audioName;
                    }
                    break;
                case UIMessageBoxButton.Cancel:
                    if (_buttonCancel != null)
                    {
                        _buttonCancel.audioName = audioName;
                    }
                    break;
            }
        }

        /// <summary>
        /// Uses the same button mapping as SetButtonAudioName. Null or empty names fall back to the
        /// originals through Tint.
        /// </summary>
        public void SetButtonColor(UIMessageBoxButton whichButton, string normal, string pressed)
        {
            switch (whichButton)
            {
                case UIMessageBoxButton.Close:
                    if (_buttonCenter != null)
                    {
                        _centerColors.Tint(normal, pressed, _buttonCenter);
                    }
                    break;
                case UIMessageBoxButton.Ok:
                    if (_buttonOK != null)
                    {
                        _okColors.Tint(normal, pressed, _buttonOK);
                    }
                    break;
                case UIMessageBoxButton.Cancel:
                    if (_buttonCancel != null)
                    {
                        _cancelColors.Tint(normal, pressed, _buttonCancel);
                    }
                    break;
            }
        }

        /// <summary>
        /// Restores the sounds recorded at initialise on all three buttons.
        /// </summary>
        public void ResetButtonAudioName()
        {
            if (_buttonOK != null)
            {
                _buttonOK.audioName = _okAudioName;
            }

            if (_buttonCancel != null)
            {
                _buttonCancel.audioName = _cancelAudioName;
            }

            if (_buttonCenter != null)
            {
                _buttonCenter.audioName = _centerAudioName;
            }
        }

        /// <summary>
        /// The controller calls this on hide, so sprite overrides last only until the box hides.
        /// </summary>
        public void ResetButtonColor()
        {
            if (_buttonOK != null)
            {
                _okColors.Reset(_buttonOK);
            }
            if(_buttonCancel != null)
            {
                _cancelColors.Reset(_buttonCancel);
            }
            if(_buttonCenter != null)
            {
                _centerColors.Reset(_buttonCenter);
            }
        }

        /// <summary>
        /// btnNum 1 shows only the center button, while 2 and 3 show OK and Cancel. Any other
        /// number hides all three. Only 3 turns on background clicks.
        /// </summary>
        private void _SetButton(int btnNum)
        {
            if (_buttonCenter != null)
            {
                _buttonCenter.gameObject.SetActive(btnNum == 1);
            }

            if (_buttonOK != null)
            {
                _buttonOK.gameObject.SetActive(btnNum == 2 || btnNum == 3);
            }

            if ( _buttonCancel!= null)
            {
                _buttonCancel.gameObject.SetActive(btnNum == 2 || btnNum == 3);
            }

            _backgroundActive = btnNum == 3;
        }

        private void _SetTitleContent(String title, String content)
        {
            if(_labelTitle != null)
            {
                _labelTitle.text = title;
            }
            if(_labelContent != null)
            {
                _labelContent.text = content;
            }
        }

        private void _SetCenter(String ok)
        {
            if(_labelCenter != null)
            {
                _labelCenter.text = ok;
            }
        }

        private void _SetOKandCancel(String ok, String cancel)
        {
            if(_labelOK != null)
            {
                _labelOK.text = ok;
            }
            if(_labelCancel != null)
            {
                _labelCancel.text = cancel;
            }
        }

        /// <summary>
        /// Shows or hides the label background through the engine's transform extension.
        /// </summary>
        private void _SetBackGroundLabel(Boolean active)
        {
            if (_transLabelBackground != null)
            {
                Unique.UIEngine.ExtendedTransform.SetActiveEx(_transLabelBackground, active);
            }
        }

        /// <summary>
        /// Clicks are passed on unchanged; the controller hides the box and reports the result.
        /// </summary>
        private void _OnClickCenter(UnityEngine.GameObject go)
        {
            _controller.OnPressBtnCenter();
        }

        private void _OnClickOK(UnityEngine.GameObject go)
        {
            _controller.OnPressBtnOK();
        }

        private void _OnClickCancel(UnityEngine.GameObject go)
        {
            _controller.OnPressBtnCancel();
        }

        /// <summary>
        /// Outside layout 3, background clicks are ignored and the box stays open.
        /// </summary>
        private void _OnClickBackground(UnityEngine.GameObject go)
        {
            if(_backgroundActive)
            {
                _controller.OnPressBtnBackground();
            }
        }
    }
}
