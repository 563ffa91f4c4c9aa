/*
 * Looks up its sprite, labels and close button once at initialisation. It redraws the preview both
 * when shown and when Open gives it a career. The redraw reads the host's constellation for that
 * career and takes the main star one level up, with the vice-star levels unchanged. It then has
 * PetConstellationHelper compute the final stats for the player and for the pet. Closing goes
 * through the script side.
 */
using Metadata;
using System.Collections.Generic;
using Unique;
using UnityEngine;
using Unique.UIEngine;
using Client.UI.Controller;

namespace Client.UI.Window
{
    /// <summary>
    /// Preview of what raising the main star one level would give: the main star at the next level
    /// and the final stats of the player and the pet with it, the minor stars as they are. Built
    /// like the vice-star preview window.
    /// </summary>
    public class UIPetConstellationMainStarPreviewWindow : UIWindow<UIPetConstellationMainStarPreviewWindow, UIPetConstellationMainStarPreviewController>
    {
        /// <summary>
        /// Holds the close button's click binding.
        /// </summary>
        private UIEventRegister _register = new UIEventRegister();
        /// <summary>
        /// Set only by Open. Before that it keeps the enum's default value.
        /// </summary>
        private PetCareerEnum _mainStarPetCareer;
        private UIPetLocaleConfig _localeConfig;

        private UISprite _spriteMainStar;
        private UILabel _labelMainStarLevel;
        private UILabel _labelPlayerStats;
        private UILabel _labelPetStats;

        protected override void _InitialiseImpl()
        {
            base._InitialiseImpl();

            // Read once here and used on every redraw for the level text format.
            _localeConfig = MetadataManager.Instance.GetConfig<UIPetLocaleConfig>();

            // All four widgets sit under this one path, so a change in the prefab's hierarchy
            // breaks every lookup below.
            Transform transformTop = _transform.DeepFindEx("Bg_Image/Title_Text/Frame_Image/Planet_Image/Mask_Image/Star_Grid");
            _spriteMainStar = UITools.InitSprite("Routine_Sprite", transformTop);
            _labelMainStarLevel = UITools.InitLabel("Level_Image/Level_Num_Text", transformTop);
            _labelPlayerStats = UITools.InitLabel("Tips_Top/Property_Text", transformTop);
            _labelPetStats = UITools.InitLabel("Tips_Bottom/Property_Text", transformTop);

            // Looked up from the window's root, not from the star grid.
            UISprite spriteButtonExit = UITools.InitSprite("Close_Image", _transform);
            _register.onClick(spriteButtonExit, _OnClickButtonExit);
        }

        protected override void _OnShowImpl()
        {
            base._OnShowImpl();

            // Redraws with whatever career was last stored, so showing before Open uses the
            // default career.
            _Refresh();
        }

        /// <summary>
        /// Called by the controller each frame. It has nothing to do, because nothing here changes
        /// between redraws.
        /// </summary>
        public void Tick(float deltaTime)
        {

        }

        /// <summary>
        /// Redraws at once because the window may already be showing. It needs _InitialiseImpl to
        /// have run, since _Refresh writes to the widgets.
        /// </summary>
        public void Open(PetCareerEnum mainStarPetCareer)
        {
            _mainStarPetCareer = mainStarPetCareer;

            _Refresh();
        }

        private void _Refresh()
        {
            ConstellationInfo constellationInfo = PlayerPetsInfoManager.Instance.GetHostPetsInfo().GetConstellationInfo(_mainStarPetCareer);
            // One above the current level: at level 3 the preview shows level 4.
            int nextMainStarLevel = constellationInfo.GetMainStarLevel() + 1;
            List<int> viceStarLevels = constellationInfo.GetViceStarLevels();

            ExtendedUISprite.SetSpriteNameEx(_spriteMainStar, UIPetUtility.GetPetCareerConstellationMainStarSpriteName(_mainStarPetCareer));
            ExtendedUILabel.SetTextEx(_labelMainStarLevel, string.Format(_localeConfig.pet_constellation_main_star_lvText, nextMainStarLevel));

            // Both lists use the same career, next level and vice-star levels, and differ only in
            // the character type.
            StatUpList playerStatUpList = PetConstellationHelper.GetFinalStatUpList(CharacterType.Player, _mainStarPetCareer, nextMainStarLevel, viceStarLevels);
            StatUpList petStatUpList = PetConstellationHelper.GetFinalStatUpList(CharacterType.Pet, _mainStarPetCareer, nextMainStarLevel, viceStarLevels);
            ExtendedUILabel.SetTextEx(_labelPlayerStats, UIPetUtility.GetStatStringsByStatUpList(playerStatUpList, "{0}.{1}%"));
            ExtendedUILabel.SetTextEx(_labelPetStats, UIPetUtility.GetStatStringsByStatUpList(petStatUpList, "{0}.{1}%"));
        }

        /// <summary>
        /// Closing goes through the script-side switch, as the vice-star preview's does.
        /// </summary>
        private void _OnClickButtonExit(GameObject go)
        {
            UIPetConstellationLua.SwitchUIPetConstellationMainStarPreview(false);
        }
    }
}
