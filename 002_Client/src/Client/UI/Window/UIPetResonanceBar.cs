/*
 * Shows the player's pet resonance level, which is looked up from the pure combat power of all the
 * host's pets. It also shows the combat power gained at the current and next level and a progress
 * bar toward the next threshold. OnShow records the current level as a baseline without any
 * effect. Each later Refresh recomputes the level and fires the upgrade event through UIPetManager
 * when the level has risen. _OnRefresh stores the combat power and the current and next resonance
 * records in fields before calling the setters, because _SetProgress reads those fields rather
 * than taking arguments.
 */
using UnityEngine;
using Unique;
using Client;
using Unique.UIEngine;
using LuaInterface;

namespace Client.UI.Window
{
    /// <summary>
    /// 宠物共鸣进度条
    /// </summary>
    public class UIPetResonanceBar
    {
        /// <summary>
        /// The current and next panels use the same element names for their level and power labels.
        /// They are told apart only by searching under different parent transforms.
        /// </summary>
        public UIPetResonanceBar(Transform transform, UIPetsMainWindow window)
        {
            _transform = transform;
            _window = window;

            _progressSprite = UITools.InitSprite(UI_ElementName.RESONANCE_SPRITE, _transform, true);
            _progressLabel = UITools.InitLabel(UI_ElementName.RESONANCE_LABEL, _transform, true, false, null);

            var currTransform = _transform.DeepFindEx(UI_ElementName.RESONANCE_TRANSFORM_CURR);
            _currLevelLabel = UITools.InitLabel(UI_ElementName.RESONANCE_LABEL_CURR_LEVEL, currTransform, true, true, string.Empty);
            _currPowerLabel = UITools.InitLabel(UI_ElementName.RESONANCE_LABEL_CURR_POWER, currTransform, true, true, string.Empty);

            var nextTransform = _transform.DeepFindEx(UI_ElementName.RESONANCE_TRANSFORM_NEXT);
            _nextLevelTitle = UITools.InitLabel(UI_ElementName.RESONANCE_LABEL_NEXT, nextTransform, true, false, null);
            // The lookup reuses the CURR element names, but the search runs under nextTransform,
            // so these resolve to the next panel's labels.
            _nextLevelLabel = UITools.InitLabel(UI_ElementName.RESONANCE_LABEL_CURR_LEVEL, nextTransform, true, true, string.Empty);
            _nextPowerLabel = UITools.InitLabel(UI_ElementName.RESONANCE_LABEL_CURR_POWER, nextTransform, true, true, string.Empty);

            _particleTransform = _transform.DeepFindEx(UI_ElementName.RESONANCE_PARTICLE);

            _window.Register.onClick(_transform, UI_ElementName.RESONANCE_BUTTON, _OnClickResonanceButton);
        }

        public void OnDispose()
        {
        }

        public void OnHide()
        {
        }

        public void OnShow()
        {
            // Only the baseline is set here, so opening the window never reports an upgrade.
            _currResonanceId = _OnRefresh();
        }

        public void Refresh()
        {
            var newResonanceId = _OnRefresh();
            // Only a rise fires the event: going from 2 to 4 fires once with (2, 4). An equal or
            // lower id just replaces the baseline.
            if (_currResonanceId < newResonanceId)
            {
                _OpenResonanceResult(_currResonanceId, newResonanceId);
            }

            _currResonanceId = newResonanceId;
        }

        /// <summary>
        /// 刷新
        /// </summary>
        private int _OnRefresh()
        {
            var hostPlayerInfo = PlayerInfoManager.Instance.GetHostPlayerInfo();
            // The value is kept in a field because _SetProgress reads it for both the fill amount
            // and the label text.
            _combatPower = hostPlayerInfo.Pets.GetCombatPowerPure();

            _currResonance = PlayerPetResonanceHelper.GetPlayerPetResonance(_combatPower);
            // An id of 0 means no resonance level has been reached. The next record is then looked
            // up by id 1.
            int currResonanceId = (_currResonance != null) ? _currResonance.id : 0;
            _nextResonance = PlayerPetResonanceHelper.GetPlayerPetResonanceById(currResonanceId + 1);

            bool isMax = (currResonanceId == PlayerPetResonanceHelper.ResonanceLevelMax);
            _SetParticle(currResonanceId);
            _SetLevelLabel(isMax, currResonanceId);
            _SetCombatPowerLabel(isMax, currResonanceId);
            _SetNextActive(isMax);
            // This must run after _currResonance and _nextResonance are assigned above, since
            // _GetProgressResonance picks between them.
            _SetProgress();

            return currResonanceId;
        }

        private void _SetLevelLabel(bool isMax, int currResonanceId)
        {
            var anyLevel = (string)_window.LocaleConfig.pet_resonance_any_level;
            _currLevelLabel.SetTextEx(string.Format(anyLevel, currResonanceId));

            var maxLevel = (string)_window.LocaleConfig.pet_resonance_max_level;
            // When the current id is 3 and not max, the next label reads anyLevel formatted with
            // 4. At max it shows the max-level text instead.
            var nextLevel = isMax ? maxLevel : string.Format(anyLevel, currResonanceId + 1);
            _nextLevelLabel.SetTextEx(nextLevel);
        }

        private void _SetCombatPowerLabel(bool isMax, int currResonanceId)
        {
            var allPets = (string)_window.LocaleConfig.pet_resonance_cp_add;
            int petsOriginCp = PlayerPetResonanceCPHelper.GetAllPetsOriginCp();
            int playerOriginCp = PlayerPetResonanceCPHelper.GetPlayerOriginCp();
            // This origin total is subtracted from each level's echo total, so the labels show the
            // gain from resonance rather than an absolute value.
            int originCp= petsOriginCp + playerOriginCp;

            // 当前等级战力
            if (currResonanceId != 0)
            {
                // 宠物战力
                int petsCurrEchoCp = PlayerPetResonanceCPHelper.GetAllPetsEchoCp(currResonanceId);
                int playerCurrEchoCp = PlayerPetResonanceCPHelper.GetPlayerEchoCp(currResonanceId);
                int currEchoCp = petsCurrEchoCp + playerCurrEchoCp;

                // For example, an echo total of 1200 with an origin of 1000 shows the cp_add text
                // followed by "200".
                _currPowerLabel.SetTextEx(allPets + (currEchoCp - originCp).ToString());
            }
            else
            {
                // At level 0, no echo values are queried and the gain is shown as "0".
                _currPowerLabel.SetTextEx(allPets + "0");
            }

            // 下一等级战力
            if (!isMax)
            {
                int petsNextEchoCp = PlayerPetResonanceCPHelper.GetAllPetsEchoCp(currResonanceId + 1);
                int playerNextEchoCp = PlayerPetResonanceCPHelper.GetPlayerEchoCp(currResonanceId + 1);
                int nextEchoCp = petsNextEchoCp + playerNextEchoCp;
                _nextPowerLabel.SetTextEx(allPets + (nextEchoCp - originCp).ToString());
            }
        }

        private void _SetNextActive(bool isMax)
        {
            _nextLevelTitle.SetActiveEx(!isMax);
            _nextPowerLabel.SetActiveEx(!isMax);
        }

        private void _SetProgress()
        {
            var currResonance = _GetProgressResonance();

            // The power is divided by the next level's threshold, or by the current one when no
            // next record exists. With 750 power and a threshold of 1000, the fill is 0.75 and the
            // label reads "750/1000".
            float progress = (float)_combatPower / currResonance.sum_of_pets_combat_power;
            string progressString = _combatPower.ToString() + "/" + currResonance.sum_of_pets_combat_power.ToString();
            _progressSprite.SetSpriteFillAmountEx(progress);
            _progressLabel.SetTextEx(progressString);
        }

        private void _SetParticle(int currResonanceId)
        {
            // The particle effect is shown only once some resonance level (id above 0) is reached.
            _particleTransform.SetActiveEx(currResonanceId > 0);
        }

        private Metadata.PlayerPetResonance _GetProgressResonance()
        {
            if (_nextResonance != null)
            {
                return _nextResonance;
            }

            return _currResonance;
        }

        private void _OnClickResonanceButton(GameObject go)
        {
            UIPetsMainLua.SwitchUIPetsResonance(true);
        }

        private void _OpenResonanceResult(int fromRid, int toRid)
        {
            // Both the old and the new id are passed, so a jump over several levels is reported as
            // one event.
            UIPetManager.Instance.FireUpgradePlayerPetResonance(fromRid, toRid);
        }

        private Transform _transform;
        private UIPetsMainWindow _window;

        private Transform _particleTransform;

        private UISprite _progressSprite;
        private UILabel _progressLabel;

        private UILabel _currLevelLabel;
        private UILabel _currPowerLabel;
        private UILabel _nextLevelLabel;
        private UILabel _nextPowerLabel;
        private UILabel _nextLevelTitle;

        private int _currResonanceId;
        private Metadata.PlayerPetResonance _currResonance;
        private Metadata.PlayerPetResonance _nextResonance;
        private long _combatPower;
    }
}
