/*
 * Fills one side of the pet resonance window from a resonance level looked up by id. The window
 * creates a Left block and a Right block and refreshes them with consecutive ids. OnRefresh sets
 * the level title, the combat power condition and two stat descriptions. It shows Status1 when the
 * level exists and Status2 when it does not. All text formats come from the window's LocaleConfig,
 * read at refresh time, not at construction.
 */
using Metadata;
using Unique;
using Unique.UIEngine;
using UnityEngine;

namespace Client.UI.Window
{
    public class UIPetResonanceBlock
    {
        /// <summary>
        /// When no resonance is found, Left shows level 0 and Right shows the max-level text.
        /// </summary>
        public enum BlockEnum
        {
            Left,
            Right,
        }

        private BlockEnum _blockEnum;

        private Transform _transform;
        private UIPetResonanceWindow _window;
        private PlayerPetResonance _resonance;

        private Transform _status1;
        private Transform _status2;

        private UILabel _levelTitle;
        private UILabel _labelCondition;
        private UILabel _labelDescription1;
        private UILabel _labelDescription2;



        public UIPetResonanceBlock(Transform transform, UIPetResonanceWindow window, BlockEnum blockEnum)
        {

            _transform = transform;
            _window = window;
            _blockEnum = blockEnum;

            _levelTitle = UITools.InitLabel("Title", transform, true);
            _labelCondition = UITools.InitLabel("Level_Condition", transform, true);
            _status1 = transform.DeepFindEx("Status1");
            _status2 = transform.DeepFindEx("Status2");

            var viewContent1 = transform.DeepFindEx("ViewContenrt1");
            _labelDescription1 = UITools.InitLabel("Label_Description", viewContent1, true, false, null);

            var viewContent2 = transform.DeepFindEx("Pet");
            _labelDescription2 = UITools.InitLabel("Label_Description", viewContent2, true, false, null);
        }

        public void OnRefresh(int resonanceId)
        {
            // A null result means there is no resonance with this id; each label method below
            // handles that case.
            _resonance = PlayerPetResonanceHelper.GetPlayerPetResonanceById(resonanceId);
            bool couldUse = _resonance != null;

            _SetLabelLevel();
            _SetLabelCondition();
            _SetLabelDescription();
            _status1.SetActiveEx(couldUse);
            _status2.SetActiveEx(!couldUse);
        }

        private void _SetLabelLevel()
        {
            // Left uses the "now" prefix and Right uses the "next" prefix, whether or not a
            // resonance was found.
            var prefix = _blockEnum == BlockEnum.Left
                ? _window.LocaleConfig.pet_resonance_level_now
                : _window.LocaleConfig.pet_resonance_level_next;

            string postfix = string.Empty;
            if (_resonance != null)
            {
                postfix = string.Format(_window.LocaleConfig.pet_resonance_any_level,
                _resonance.id);
            }
            else
            {
                // The Right block gets curId + 1 from the window, so it shows the max-level text
                // when that id has no entry.
                postfix = _blockEnum == BlockEnum.Left
                    ? string.Format(_window.LocaleConfig.pet_resonance_any_level, 0)   //等级 0 即当前没有激活
                    : _window.LocaleConfig.pet_resonance_max_level;
            }

            _levelTitle.SetTextEx(prefix + postfix);
        }

        private void _SetLabelCondition()
        {
            if (_resonance != null)
            {
                // Fills the condition format with the combat power sum this level requires.
                string text = string.Format(_window.LocaleConfig.pet_resonance_any_condition,
                    _resonance.sum_of_pets_combat_power);
                _labelCondition.SetTextEx(text);
            }
            else
            {
                _labelCondition.SetTextEx(_window.LocaleConfig.pet_resonance_no_condition);
            }
        }

        private void _SetLabelDescription()
        {
            // Without a resonance, both descriptions keep the text from the previous refresh.
            if (_resonance != null)
            {
                // The first label describes the player-side stat template, and the second the
                // pet-side one.
                int id = _resonance.player_resonance_stat_template_id;
                string text = UIPetUtility.GetResonanceString(id);
                _labelDescription1.SetTextEx(text);

                id = _resonance.pet_resonance_stat_template_id;
                text = UIPetUtility.GetResonanceString(id);
                _labelDescription2.SetTextEx(text);
            }
        }
    }
}
