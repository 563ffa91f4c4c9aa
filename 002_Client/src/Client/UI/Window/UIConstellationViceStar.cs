/*
 * Renders one vice star panel of the constellation window: its level, the career's main and vice
 * star sprites, the player and pet stat bonuses and the combat power they add. All data is pulled
 * from the owning window by this panel's index, so a refresh reflects whatever main star career
 * and level stats the window currently holds. Index 0 uses the current-state combat power wording
 * and index 1 the next-level wording, and the index also picks the stat separator. A preview
 * button, when present, opens the Lua preview for this index.
 */
using UnityEngine;
using System.Collections.Generic;
using Client.Stock;
using Unique;
using Unique.UIEngine;
using Metadata;

namespace Client.UI.Window
{
    public class UIConstellationViceStar
    {
        private UISprite _spriteViceStar = null;
        private UISprite _spriteMainStar = null;
        private UILabel _labelViceStarLevel = null;
        private Transform _gfxViceStar = null;
        private UILabel _labelPlayerStats = null;
        private UILabel _labelPetStats = null;
        private UILabel _labelCombatPower = null;

        private int _index;
        private Transform _transform;
        private UIPetConstellationViceStarWindow _window;
        private ConstellationInfo _constellationInfo;



        public UIConstellationViceStar(int index, Transform transform, UIPetConstellationViceStarWindow window)
        {
            _index = index;
            _window = window;

            _transform = transform;
            // "label" is searched here under the panel root and again below under gfxViceStarBg,
            // so these are two distinct nodes with the same name.
            _labelCombatPower = UITools.InitLabel("label", _transform, true, true);

            _spriteMainStar = UITools.InitSprite("spriteMainStar", _transform, true);

            Transform gfxViceStarBgTransform = _transform.DeepFindEx("gfxViceStarBg");
            _gfxViceStar = gfxViceStarBgTransform.DeepFindEx("gfxViceStar");

            _spriteViceStar = UITools.InitSprite("sprite", gfxViceStarBgTransform, true);
            _labelViceStarLevel = UITools.InitLabel("label", gfxViceStarBgTransform, true, true);

            Transform playerStatsTransform = _transform.DeepFindEx("playerStats");
            _labelPlayerStats = UITools.InitLabel("label", playerStatsTransform, true, true);

            Transform petStatsTransform = _transform.DeepFindEx("petStats");
            _labelPetStats = UITools.InitLabel("label", petStatsTransform, true, true);

            // The preview button is optional in the prefab; without it no click is registered.
            var buttonPreviewTransform = _transform.DeepFindEx(("buttonPreview"));
            if (buttonPreviewTransform != null)
            {
                _window.Register.onClick(buttonPreviewTransform, "buttonPreview", _OnClickButtonPreview);
            }
        }

        public void SetActive(bool active)
        {
            _transform.SetActiveEx(active);
        }

        public void Refresh()
        {
            // Content is filled before the panel is activated, so it appears with the new values.
            _Refresh();

            SetActive(true);
        }

        public void _Refresh()
        {
            PetCareerEnum petCareer = _window.MainStarPetCareer;
            MainStarLevelStat mainStarLevelStat = _window.GetCurrentMainStarLevelStat();
            ViceStarLevelStat viceStarLevelStat = _window.GetViceStarLevelStat(_index);

            // The upgrade effect is hidden on every refresh.
            _SetGfxUpdateActive(false);
            _SetLabelViceStarLevel(viceStarLevelStat);
            _SetSpriteMainStar(petCareer);
            _SetSpriteViceStar(petCareer);
            _SetLabelStats(_labelPlayerStats, mainStarLevelStat.player_stats, viceStarLevelStat.player_stats_multi);
            _SetLabelStats(_labelPetStats, mainStarLevelStat.pet_stats, viceStarLevelStat.pet_stats_multi);

            // These use the same inputs as the stat labels, so the combat power reflects the
            // bonuses shown.
            List<StatUp> playerStatUps = PetConstellationHelper.GetMultipleStatUps(mainStarLevelStat.player_stats, viceStarLevelStat.player_stats_multi);
            List<StatUp> petStatUps = PetConstellationHelper.GetMultipleStatUps(mainStarLevelStat.pet_stats, viceStarLevelStat.pet_stats_multi);

            _SetLabelGamePower(petCareer, playerStatUps, petStatUps);
        }

        public void _SetGfxUpdateActive(bool active)
        {
            // Deactivating first means a true call re-enables the effect object from an inactive
            // state.
            _gfxViceStar.SetActiveEx(false);

            if (active)
            {
                _gfxViceStar.SetActiveEx(active);
            }
        }

        private void _SetLabelGamePower(PetCareerEnum petCareer, List<StatUp> playerStatUps, List<StatUp> petStatUps)
        {
            UIPetLocaleConfig localeConfig = _window.LocaleConfig;
            string strFormat = string.Empty;

            // Only indexes 0 and 1 select a localized format; any other index keeps the empty
            // starting template.
            if (_index == 0)
            {
                strFormat = localeConfig.pet_constellation_combat_power_current;
            }
            else if (_index == 1)
            {
                strFormat = localeConfig.pet_constellation_combat_power_next;
            }

            float playerCP = CombatPowerUtility.GetFinalCombatPower(CharacterType.Player, playerStatUps);
            float petCP = PetConstellationHelper.GetHostPlayerPetsConstellationCP(petCareer, petStatUps);
            // Player and pet values are summed and rounded to no decimals, e.g. 1200.4 + 35.3 =
            // 1235.7 gives "  +1236".
            string petCombatPowerStatContent = string.Format("  +{0:F0}", (playerCP + petCP));

            // The "+N" text fills placeholder {0} of the localized template.
            string content = string.Format(strFormat, petCombatPowerStatContent);
            _labelCombatPower.SetTextEx(content);
        }

        private void _SetSpriteMainStar(PetCareerEnum petCareer)
        {
            string spriteName = UIPetUtility.GetPetCareerConstellationMainStarSpriteName(petCareer);
            _spriteMainStar.SetSpriteNameEx(spriteName);
        }

        private void _SetSpriteViceStar(PetCareerEnum petCareer)
        {
            string spriteName = UIPetUtility.GetPetCareerConstellationViceStarSpriteName(petCareer, true);
            _spriteViceStar.SetSpriteNameEx(spriteName);
        }

        private void _SetLabelViceStarLevel(ViceStarLevelStat viceStarLevelStat)
        {
            _labelViceStarLevel.SetTextEx(string.Format(_window.LocaleConfig.pet_constellation_vice_star_lvText, viceStarLevelStat.vice_star_level));
        }

        private void _SetLabelStats(UILabel _labelStats, List<StatUp> statUps, List<float> statMultis)
        {
            // The current-state panel spaces its stat entries apart; other panels join them
            // directly.
            string separator = _index == 0 ? "  " : "";
            string statContent = UIPetUtility.GetStatMultiStrings(statUps, statMultis, separator);
            _labelStats.SetTextEx(statContent);
        }

        private void _OnClickButtonPreview(GameObject go)
        {
            // Opens the Lua-side vice star preview for this panel's index under the window's
            // current main star career.
            UIPetConstellationLua.SwitchUIPetConstellationViceStarPreview(true, _window.MainStarPetCareer, _index);
        }
    }
}
