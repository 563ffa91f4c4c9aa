/*
 * Shows the career description in the top panel. On each OnRefresh it picks the text for the
 * window's current career from the login locale config.
 */
namespace Client.UI.Window
{
    using Unique.UIEngine;

    public class UIRoleCreateTop
    {
        private UnityEngine.Transform _transform;

        private UIRoleCreateWindow _window;
        private UILabel _labelCareerDesc;
        public UIRoleCreateTop(UnityEngine.Transform transform, UIRoleCreateWindow window)
        {
            _transform = transform;
            _window = window;

            // The label is found by name under the panel root at construction and reused for every
            // refresh.
            _labelCareerDesc = UITools.InitLabel("LabelCareerDesc", _transform, true, false, null);
        }

        public void OnDispose()
        {

        }

        public void OnTick(float deltaTime)
        {

        }

        public void OnRefresh()
        {
            _SetUILabel(_window.careerType);
        }

        private void _SetUILabel(CareerType careerType)
        {
            // Starts empty, so a career not listed below clears the label instead of keeping the
            // old text.
            string careerDesc = string.Empty;
            Metadata.UILoginLocaleConfig localeConfig = _window.LocaleConfig;
            // Each of the four careers maps to its own locale field, and the cast expects that
            // field to hold a string.
            switch (careerType)
            {
                case CareerType.Emberblade:
                    careerDesc = (string)localeConfig.emberblade_descript_text;
                    break;

                case CareerType.Kitsune:
                    careerDesc = (string)localeConfig.kitsune_descript_text;
                    break;

                case CareerType.Engineer:
                    careerDesc = (string)localeConfig.engineer_descript_text;
                    break;

                case CareerType.Doll:
                    careerDesc = (string)localeConfig.doll_descript_text;
                    break;

            }     
            
            ExtendedUILabel.SetTextEx(_labelCareerDesc, careerDesc);
        }
    }
}
