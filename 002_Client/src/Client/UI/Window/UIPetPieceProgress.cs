/*
 * Drives one progress widget in two modes that share a single label. SetProgress shows the piece
 * count as a slider fill and "owned/needed" text with the progress sprite visible. SetCombatPower
 * writes the combat power text and hides that sprite. The slider is written only when the new
 * value differs from the current one by at least 0.000001.
 */
using UnityEngine;
using Unique.UIEngine;
using Metadata;
using ExtendedComponent = Unique.ExtendedComponent;

namespace Client.UI.Window
{
    public class UIPetPieceProgress
    {
        private Transform _transform;
        private UIPetsMainWindow _window;

        private UISlider _sliderProgress;
        private UISprite _spriteProgress;
        private UILabel _labelProgress;

        public UIPetPieceProgress(Transform transform, UIPetsMainWindow window)
        {
            _transform = transform;
            _window = window;
            _sliderProgress = UITools.InitSlider("Slider_JinduTiaoHuiSe", _transform);
            _spriteProgress = UITools.InitSprite("Sprite_JinduTiaoDiLan", _transform);
            _labelProgress = UITools.InitLabel("Label_Piece_Num", _transform);
        }

        public void SetProgress(SinglePetInfo _singlePetInfo)
        {
            // For example, 15 pieces out of 30 give a slider value of 0.5 and the text "15/30".
            _SetSlider(_singlePetInfo.PiecesNum / (float)_singlePetInfo.BornPiecesNum);
            string progressText = _singlePetInfo.PiecesNum + "/" + _singlePetInfo.BornPiecesNum;
            _labelProgress.SetTextEx(progressText);
            ExtendedComponent.SetActiveEx(_spriteProgress, true);
        }

        public void SetCombatPower(SinglePetInfo _singlePetInfo)
        {
            // Uses the detail's combat power when detail exists and temporaryCombatPower
            // otherwise, then formats it through GetF0String and the locale combat_power pattern.
            long combat = _singlePetInfo.Detail != null ? _singlePetInfo.Detail.CombatPower : _singlePetInfo.temporaryCombatPower;
            string combatPowerText = string.Format((string)_window.LocaleConfig.combat_power, UIPetUtility.GetF0String(combat));
            
            _labelProgress.SetTextEx(combatPowerText);
            ExtendedComponent.SetActiveEx(_spriteProgress, false);
        }

        private void _SetSlider(float value)
        {
            bool equal = _IsEqual(_sliderProgress.value, value);
            if (!equal)
            {
                _sliderProgress.SetValueEx(value);
            }
        }

        /// <summary>
        /// Treats values within 0.000001 of each other as equal, so tiny float differences do not
        /// rewrite the slider.
        /// </summary>
        private bool _IsEqual(float a, float b)
        {
            float delta = a - b;
            return delta < 0.000001f && delta > -0.000001f;
        }
    }
}
