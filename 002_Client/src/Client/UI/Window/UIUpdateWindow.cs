/*
 * Update screen window built on the UIWindow base. _InitialiseImpl runs the base setup, then finds
 * five labels and two sliders under the base's _gameObject, using the same LanguageKey paths as
 * the backup window; labels start empty and sliders at 0. The public setters write to those
 * fields, and the dispose, show and hide overrides only call their base versions.
 */
using UnityEngine;
using Client.UI.Controller;
using Unique;
using Unique.UIEngine;

namespace Client.UI.Window
{
    public class UIUpdateWindow : UIWindow<UIUpdateWindow, UIUpdateController>
    {
        private UILabel _labelVersion = null;

        private UILabel _labelServerHttp = null;

        private UILabel _labelExplain = null;

        private UILabel _labelProgressTop = null;

        private UILabel _labelProgressBottom = null;

        private UISlider _sliderProgressTop = null;

        private UISlider _sliderProgressBottom = null;

        protected override void _InitialiseImpl()
        {
            // Base setup runs first; the lookups below read _gameObject, which comes from the base
            // class.
            base._InitialiseImpl();
            _InitLabel(ref _labelVersion, AssetPath.CreatePath(LanguageKey.UI_UPDATEBACKUP_LABEL_VERSION));
            _InitLabel(ref _labelServerHttp, AssetPath.CreatePath(LanguageKey.UI_UPDATEBACKUP_LABEL_SERVERHTTP));
            _InitLabel(ref _labelExplain, AssetPath.CreatePath(LanguageKey.UI_UPDATEBACKUP_LABEL_EXPLAIN));
            _InitLabel(ref _labelProgressTop, AssetPath.CreatePath(LanguageKey.UI_UPDATEBACKUP_LABEL_PROGRESSTOP));
            _InitLabel(ref _labelProgressBottom, AssetPath.CreatePath(LanguageKey.UI_UPDATEBACKUP_LABEL_PROGRESSBOTTOM));
            _InitSlider(ref _sliderProgressTop, AssetPath.CreatePath(LanguageKey.UI_UPDATEBACKUP_SLIDER_PROGRESSTOP));
            _InitSlider(ref _sliderProgressBottom, AssetPath.CreatePath(LanguageKey.UI_UPDATEBACKUP_SLIDER_PROGRESSBOTTOM));
        }

        protected override void _DisposeImpl()
        {
            base._DisposeImpl();

        }

        protected override void _OnHideImpl()
        {
            base._OnHideImpl();
        }

        protected override void _OnShowImpl()
        {
            base._OnShowImpl();
        }

        public void SetServerHttp(string serverHttp)
        {
            // The setters rely on _InitialiseImpl having already filled these fields.
            _labelServerHttp.SetTextEx(serverHttp);
        }

        public void SetVersion(string version)
        {
            _labelVersion.SetTextEx(version);
        }

        public void SetExplain(string info)
        {
            _labelExplain.SetTextEx(info);
        }

        public void SetPorogressLabelTop(string info)
        {
            _labelProgressTop.SetTextEx(info);
        }

        public void SetPorogressLabelBottom(string info)
        {
            _labelProgressBottom.SetTextEx(info);
        }

        public void SetSliderTop(float value)
        {
            _sliderProgressTop.SetValueEx(value);
        }

        public void SetSliderBottom(float value)
        {
            _sliderProgressBottom.SetValueEx(value);
        }

        private void _InitLabel(ref UILabel label, string labelname)
        {
            if (null != _gameObject)
            {
                // Find's result is used without a null check, so each label and slider path must
                // exist under the root.
                label = (_gameObject.transform.Find(labelname).GetComponent(typeof(UILabel))) as UILabel;
                if (null != label)
                {
                    label.text = string.Empty;
                }
            }
        }
        /// <summary>
        /// Declared public, unlike _InitLabel, so code outside the class can also call it with its
        /// own slider reference.
        /// </summary>
        public void _InitSlider(ref UISlider slider, string slidername)
        {
            if (null != _gameObject)
            {
                slider = (_gameObject.transform.Find(slidername).GetComponent(typeof(UISlider))) as UISlider;
                if (null != slider)
                {
                    slider.value = 0;
                }
            }
        }
    }
}
