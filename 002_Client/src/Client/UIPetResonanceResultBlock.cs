/*
 * Fills one half of the pet resonance result screen, the current level on the Left or the next
 * level on the Right. The constructor finds the title, two status nodes and the player and pet
 * description labels once. OnRefresh then looks up a resonance by id and updates the title, the
 * descriptions and which status node is shown.
 */
using Metadata;
using UnityEngine;
using Unique;
using Unique.UIEngine;

namespace Client
{
    namespace UI.Window
    {
        public class UIPetResonanceResultBlock
        {
            public enum BlockEnum
            {
                Left,
                Right,
            }

            /// <summary>
            /// Chooses whether the level title gets the now prefix or the next prefix.
            /// </summary>
            private BlockEnum _blockEnum = BlockEnum.Left;
            private UIPetResonanceResultWindow _window;
            private PlayerPetResonance _resonance;
            private Transform _status1;
            private Transform _status2;
            private UILabel _levelTitle;
            private UILabel _labelDescription1;
            private UILabel _labelDescription2;
           
            public UIPetResonanceResultBlock(Transform transform, UIPetResonanceResultWindow window, BlockEnum blockEnum)
            {
                _blockEnum = blockEnum;
                _window = window;
                _levelTitle = global::Unique.UIEngine.UITools.InitLabel("LevelTitle", transform, true, true, string.Empty);
                _status1 = transform.DeepFindEx("Status1");
                _status2 = transform.DeepFindEx("Status2");

                Transform trfPlayerStat = transform.DeepFindEx("PlayerStat");
                _labelDescription1 = global::Unique.UIEngine.UITools.InitLabel("Description", trfPlayerStat, true, false, null);
                Transform trfPetStat = transform.DeepFindEx("PetStat");
                _labelDescription2 = global::Unique.UIEngine.UITools.InitLabel("Description", trfPetStat, true, false, null);
            }

            public void OnRefresh(int resonanceId)
            {
                // The lookup may return null for an id with no resonance; the later steps treat
                // that as level 0.
                _resonance = PlayerPetResonanceHelper.GetPlayerPetResonanceById(resonanceId);
                _SetLabelLevel();
                _SetLabelDescription();
                bool hasResonance = _resonance != null;
                // Status1 is shown when a resonance was found and Status2 otherwise, so exactly
                // one of the two is active after each refresh.
                _status1.SetActiveEx(hasResonance);
                _status2.SetActiveEx(!hasResonance);
            }


            private void _SetLabelLevel()
            {
                UIPetLocaleConfig localeConfig = _window.LocaleConfig;
                // Shows the found resonance's own id, or 0 when none was found. For example, a
                // Right block with resonance id 4 shows the next-level prefix followed by the
                // any-level format filled with 4.
                int curLevelId = _resonance == null ? 0 : _resonance.id;


                string levelStateString = _blockEnum == BlockEnum.Left ? localeConfig.pet_resonance_result_level_now : localeConfig.pet_resonance_result_level_next;

                string levelString = string.Format(localeConfig.pet_resonance_any_level, curLevelId);

                _levelTitle.SetTextEx(levelStateString + levelString);
            }

            private void _SetLabelDescription()
            {
                // With no resonance the description labels are left alone and keep the text from
                // any earlier refresh.
                if (_resonance != null)
                {
                    int playerTemplateId = _resonance.player_resonance_stat_template_id;
                    string playerStat = UIPetUtility.GetResonanceString(playerTemplateId);
                    _labelDescription1.SetTextEx(playerStat);

                    int petTemplateId = _resonance.pet_resonance_stat_template_id;
                    string petStat = UIPetUtility.GetResonanceString(petTemplateId);
                    _labelDescription2.SetTextEx(petStat);
                }
            }

        }
    }
}
