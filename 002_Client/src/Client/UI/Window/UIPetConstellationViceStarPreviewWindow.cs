/*
 * Previews what raising one vice star of a pet career's constellation would give. Open stores the
 * career and vice-star position, and then _Refresh reads the current main-star level and vice-star
 * levels from the host player's pet info. It raises the chosen vice-star level by one and fills
 * four areas: the main-star sprite and level, the stat multipliers for player and pet, the galaxy
 * sprite, and the final stat totals. _Refresh also runs on every show and uses whatever career and
 * position Open last stored. The close button hides the preview through the Lua-facing switch.
 */
using LanraRel;
using LanraRel.Bean;
using Lua;
using Metadata;
using System.Collections.Generic;
using Unique;
using UnityEngine;
using Unique.UIEngine;
using Client.UI.Controller;

namespace Client.UI.Window
{
    public class UIPetConstellationViceStarPreviewWindow : UIWindow<UIPetConstellationViceStarPreviewWindow, UIPetConstellationViceStarPreviewController>
    {
        /// <summary>
        /// Created in the constructor so that it exists before _InitialiseImpl binds the close
        /// button.
        /// </summary>
        private UIEventRegister _register;
        /// <summary>
        /// This and _viceStarPosition are set only by Open and read by every refresh. Until Open
        /// runs, they hold their default values: the enum default and position 0.
        /// </summary>
        private PetCareerEnum _mainStarPetCareer;
        private int _viceStarPosition;
        /// <summary>
        /// Loaded in _InitialiseImpl. The main-star level text is formatted with it, so it has to
        /// be loaded before any refresh.
        /// </summary>
        private UIPetLocaleConfig _localeConfig;

        private UISprite _spriteMainStar;
        private UILabel _labelMainStarLevel;
        private UILabel _labelPlayerStats1;
        private UILabel _labelPetStats1;
        private UISprite _spriteGalaxy;
        private UILabel _labelPlayerStats2;
        private UILabel _labelPetStats2;

        public UIPetConstellationViceStarPreviewWindow()
        {

            _register = new UIEventRegister();
        }

        protected override void _InitialiseImpl()
        {
            base._InitialiseImpl();

            _localeConfig = MetadataManager.Instance.GetConfig<UIPetLocaleConfig>();

            // The top-area widgets sit under this star grid. Both tip panels name their label
            // "Property_Text", so each label is looked up under its own panel.
            Transform transformTop = _transform.DeepFindEx("Bg_Image/Title_Text/Frame_Image/Planet_Image/Mask_Image/Star_Grid");
            _spriteMainStar = UITools.InitSprite("Routine_Sprite", transformTop);
            _labelMainStarLevel = UITools.InitLabel("Level_Image/Level_Num_Text", transformTop);

            Transform transformTips1 = transformTop.DeepFindEx("Tips_Top");
            _labelPlayerStats1 = UITools.InitLabel("Property_Text", transformTips1);

            Transform transformTips2 = transformTop.DeepFindEx("Tips_Bottom");
            _labelPetStats1 = UITools.InitLabel("Property_Text", transformTips2);

            // The bottom area mirrors the top one: a galaxy sprite plus top and bottom tips, for
            // player and pet.
            Transform transformBottom = _transform.DeepFindEx("Bg_Image/Galaxy_Image");
            _spriteGalaxy = UITools.InitSprite("Galaxy_Image/Galaxy1_Grid", transformBottom);

            Transform transformTips3 = transformBottom.DeepFindEx("Tips_Top");
            _labelPlayerStats2 = UITools.InitLabel("Property_Text", transformTips3);

            Transform transformTips4 = transformBottom.DeepFindEx("Tips_Bottom");
            _labelPetStats2 = UITools.InitLabel("Property_Text", transformTips4);

            UISprite spriteButtonExit = UITools.InitSprite("Close_Image", _transform);
            _register.onClick(spriteButtonExit, _OnClickButtonExit);
        }

        protected override void _DisposeImpl()
        {

            base._DisposeImpl();
        }

        protected override void _OnShowImpl()
        {
            base._OnShowImpl();

            // Redrawing on show keeps the labels in line with the pet data, which may have changed
            // while the window was hidden.
            _Refresh();
        }

        protected override void _OnHideImpl()
        {

            base._OnHideImpl();
        }

        public void Tick(float deltaTime)
        {

        }

        /// <summary>
        /// Stores the selection and redraws at once, so an already visible window updates without
        /// being shown again.
        /// </summary>
        public void Open(PetCareerEnum mainStarPetCareer, int viceStarPosition)
        {
            _mainStarPetCareer = mainStarPetCareer;
            _viceStarPosition = viceStarPosition;

            _Refresh();
        }

        public void Refresh()
        {
            _Refresh();
        }

        private void _Refresh()
        {
            // Both inputs are read fresh from the host pet info on each refresh; nothing is cached
            // between refreshes.
            int mainStarLevel = _GetCurrentMainStarLevel();
            List<int> viceStarLevels = _GetNextViceStarLevels();

            _SetPetMainStarSpriteLevel(_mainStarPetCareer, mainStarLevel);
            _SetTopLabels(mainStarLevel, viceStarLevels);
            _SetGalaxySprite(_mainStarPetCareer);
            _SetBottomLabels(mainStarLevel, viceStarLevels);
        }

        private int _GetCurrentMainStarLevel()
        {
            HostPlayerPetsInfo hostPetsInfo = PlayerPetsInfoManager.Instance.GetHostPetsInfo();
            ConstellationInfo constellationInfo = hostPetsInfo.GetConstellationInfo(_mainStarPetCareer);

            return constellationInfo.GetMainStarLevel();
        }

        /// <summary>
        /// Returns the minor-star levels with the entry at _viceStarPosition raised by one. For
        /// example, levels [2, 3, 1] with position 1 give [2, 4, 1]. When the position is negative
        /// or not below the count, the levels are returned as read.
        /// </summary>
        private List<int> _GetNextViceStarLevels()
        {
            HostPlayerPetsInfo hostPetsInfo = PlayerPetsInfoManager.Instance.GetHostPetsInfo();
            ConstellationInfo constellationInfo = hostPetsInfo.GetConstellationInfo(_mainStarPetCareer);

            // Copying the list lets the increment below change only the preview, not the levels
            // held by the constellation info.
            List<int> result = new List<int>(constellationInfo.GetViceStarLevels());
            if (result.Count > _viceStarPosition && _viceStarPosition >= 0)
            {
                ++result[_viceStarPosition];
            }

            return result;
        }

        private void _SetPetMainStarSpriteLevel(PetCareerEnum petCareer, int mainStarLevel)
        {
            string spriteName = UIPetUtility.GetPetCareerConstellationMainStarSpriteName(petCareer);
            ExtendedUISprite.SetSpriteNameEx(_spriteMainStar, spriteName);

            string levelText = string.Format(_localeConfig.pet_constellation_main_star_lvText, mainStarLevel);
            ExtendedUILabel.SetTextEx(_labelMainStarLevel, levelText);
        }

        private void _SetGalaxySprite(PetCareerEnum petCareer)
        {
            string spriteName = UIPetUtility.GetPetCareerConstellationGalaxySpriteName(petCareer);
            ExtendedUISprite.SetSpriteNameEx(_spriteGalaxy, spriteName);
        }

        /// <summary>
        /// The multipliers are computed from the raised vice-star levels, so they show the state
        /// after the upgrade, not the current one.
        /// </summary>
        private void _SetTopLabels(int mainStarLevel, List<int> viceStarLevels)
        {
            StatUpList playerStatMultis = PetConstellationHelper.GetViceStarStatMultiList(CharacterType.Player, _mainStarPetCareer, mainStarLevel, viceStarLevels);
            StatUpList petStatMultis = PetConstellationHelper.GetViceStarStatMultiList(CharacterType.Pet, _mainStarPetCareer, mainStarLevel, viceStarLevels);

            _SetLabelMultis(_labelPlayerStats1, playerStatMultis);
            _SetLabelMultis(_labelPetStats1, petStatMultis);
        }

        /// <summary>
        /// Uses the same main-star level and raised vice-star levels as the top labels, so the two
        /// areas describe the same hypothetical state.
        /// </summary>
        private void _SetBottomLabels(int mainStarLevel, List<int> viceStarLevels)
        {
            StatUpList finalStatUpList = PetConstellationHelper.GetFinalStatUpList(CharacterType.Player, _mainStarPetCareer, mainStarLevel, viceStarLevels);
            StatUpList petStatUpList = PetConstellationHelper.GetFinalStatUpList(CharacterType.Pet, _mainStarPetCareer, mainStarLevel, viceStarLevels);

            _SetLabelStats(_labelPlayerStats2, finalStatUpList);
            _SetLabelStats(_labelPetStats2, petStatUpList);
        }

        private void _SetLabelMultis(UILabel _labelStats, StatUpList statMultiList)
        {
            // This is the same format string as in _SetLabelStats; UIPetUtility decides how its
            // two placeholders are filled.
            string extraFormat = "{0}.{1}%";
            string statsText = UIPetUtility.GetStatMultiStringsByStatUpList(statMultiList, extraFormat);
            ExtendedUILabel.SetTextEx(_labelStats, statsText);
        }

        private void _SetLabelStats(UILabel _labelStats, StatUpList statUpList)
        {
            string extraFormat = "{0}.{1}%";
            string statsText = UIPetUtility.GetStatStringsByStatUpList(statUpList, extraFormat);
            ExtendedUILabel.SetTextEx(_labelStats, statsText);
        }

        private void _OnClickButtonExit(GameObject go)
        {
            // Closing goes through the Lua-facing switch instead of hiding this window directly.
            UIPetConstellationLua.SwitchUIPetConstellationViceStarPreview(false);
        }
    }
}
