/*
 * Detail window for the combine skill formed by a master pet and a slave pet. Initialisation binds
 * the labels, career sprites and skill icon and registers two clicks: the background closes this
 * window and the combine-skill button opens the overview, both through the Lua bridge. Open sets
 * each pet's career icon and fetches the pair's combine skill. It then fills the name, icon and
 * current-level text, followed by either the next-level text or a max-level notice, and activates
 * the transform last. Hiding deactivates the transform again.
 */
using Client.UI.Controller;
using Metadata;
using Unique;
using UnityEngine;
using Unique.UIEngine;

namespace Client.UI.Window
{
    /// <summary>
    /// 【UIPetsPeerSkillDetailController】UIPetsPeerSkillDetailWindow 
    /// </summary>
    public partial class UIPetsPeerSkillDetailWindow : UIWindow<UIPetsPeerSkillDetailWindow, UIPetsPeerSkillDetailController>
    {
        private UIPetLocaleConfig _localeConfig;
        private UIEventRegister _register;

        private UILabel _skillNameLabel;
        private UITextureDisplay _skillDisplay;
        private UISprite _leftValueSprite;
        private UISprite _rightValueSPrite;
        private UILabel _currentLevelContentLabel;
        private UILabel _nextLevelTitleLabel;
        private UILabel _nextLevelContentLabel;

        public UIPetsPeerSkillDetailWindow()
        {
            _register = new UIEventRegister();
        }

        protected override void _InitialiseImpl()
        {
            base._InitialiseImpl();

            _skillNameLabel = UITools.InitLabel("MidBg/Label", _transform);
            _leftValueSprite = UITools.InitSprite("Sprite/HostSprite", _transform);
            _rightValueSPrite = UITools.InitSprite("Sprite/GuestSprite", _transform);

            _currentLevelContentLabel = UITools.InitLabel("SkillsBg/CurrentLevel/CurrentLevelContentLabel", _transform, true, true);
            _nextLevelTitleLabel = UITools.InitLabel("SkillsBg/NextLevel/NextLevelTitleLabel", _transform);
            _nextLevelContentLabel = UITools.InitLabel("SkillsBg/NextLevel/NextLevelContentLabel", _transform, true, true);

            UITexture skillTexture = UITools.InitTexture("MidBg/Texture", _transform);
            _skillDisplay = new UITextureDisplay(skillTexture);

            // The locale config supplies the next-level title and the max-level text used by Open,
            // so Open depends on initialisation having run first.
            _localeConfig = MetadataManager.Instance.GetConfig<UIPetLocaleConfig>();
			// The full-screen background works as a click-to-close area. It is optional, so its
			// click is registered only when the sprite exists.
			UISprite spriteBackground = UITools.InitSprite("TouchGround", _transform);
			if (spriteBackground != null)
			{
				_register.onClick(spriteBackground, _OnClickBackground);
			}
            _register.onClick(this.transform, "Button_CombineSkill", _OnClickButtonCombineSkill);
        }

        protected override void _DisposeImpl()
        {
            base._DisposeImpl();
        }

        protected override void _OnShowImpl()
        {
            base._OnShowImpl();
        }

        protected override void _OnHideImpl()
        {
            base._OnHideImpl();
            _transform.SetActiveEx(false);
        }

        public void Tick(float deltaTime)
        {
        }

        /// <summary>
        /// An id with no PetTemplate leaves that side's career sprite as it was.
        /// </summary>
        public void Open(int masterPetId, int slavePetId)
        {
            PetTemplate pet = MetadataManager.Instance.GetTemplate<PetTemplate>(masterPetId);
            if (pet != null)
            {
                _leftValueSprite.SetSpriteNameEx(UIPetUtility.GetPetCareerSpriteName(_GetPetCareerEnum(pet.pet_career)));
            }

            pet = MetadataManager.Instance.GetTemplate<PetTemplate>(slavePetId);
            if (pet != null)
            {
                _rightValueSPrite.SetSpriteNameEx(UIPetUtility.GetPetCareerSpriteName(_GetPetCareerEnum(pet.pet_career)));
            }

            // If the pair has no combine skill, the method returns here. The name, icon,
            // descriptions and next-level fields then keep their earlier contents, and this call
            // does not activate the transform.
            ConstellationCombineSkill combineSkill = PetCombineSkillHelper.GetHostPetCombineSkill(masterPetId, slavePetId);
            if (combineSkill == null)
            {
                return;
            }
            #region init left control 

            int skillId = combineSkill.combine_skill_id;
            int skillLevel = (int)combineSkill.combine_skill_level;
            string skillLevelDisplay = combineSkill.combine_skill_display_level;
            SkillDisplayTemplate template = SkillDisplayTemplate.GetSkillDisplayTemplate(skillId);
            // The display level string is appended straight after the name, with no separator; a
            // missing display template gives an empty name and no icon.
            _skillNameLabel.SetTextEx((template != null ? template.name : string.Empty) + skillLevelDisplay);

            if (_skillDisplay != null && template != null)
            {
                _skillDisplay.LoadSkill(template.icon_texture_path);
            }
            
            string skillDesc = SkillDisplayTemplate.GetSkillDescription(skillId, skillLevel);

            _currentLevelContentLabel.SetTextEx(skillDesc);

            #endregion


            #region init right control

            // Example: at combine_skill_level 2, with a maximum of 3, the next-level panel shows
            // the level 3 description. At level 3 the title shows the max-level text, and the
            // content label is cleared and disabled.
            if (combineSkill.combine_skill_level < PetCfg.PetCombineSkillLevelMax)
            {
                string nextLevelSkillDesc = SkillDisplayTemplate.GetSkillDescription(skillId, skillLevel + 1);
                _nextLevelTitleLabel.SetTextEx(_localeConfig.combine_skill_next_level);
                _nextLevelContentLabel.SetTextEx(nextLevelSkillDesc);
                _nextLevelContentLabel.SetEnabledEx(true);
            }
            else
            {
                _nextLevelTitleLabel.SetTextEx(_localeConfig.combine_skill_level_max);
                _nextLevelContentLabel.SetTextEx(string.Empty);
                _nextLevelContentLabel.SetEnabledEx(false);
            }

            #endregion

            // Activation comes last, so the window appears only after every field has been filled.
            _transform.SetActiveEx(true);
        }

        /// <summary>
        /// Career id 1 maps to Wild, 2 to Element and 4 to Survive. Every other id, including 3,
        /// falls back to None.
        /// </summary>
        private PetCareerEnum _GetPetCareerEnum(int petCareerId)
        {
            switch (petCareerId)
            {
                case 1:
                    return PetCareerEnum.Wild;
                case 2:
                    return PetCareerEnum.Element;
                case 4:
                    return PetCareerEnum.Survive;
                default:
                    return PetCareerEnum.None;
            }
        }

        #region Event

        /// <summary>
        /// Closing goes through the Lua UIPetsMain switch function, with no ids given, so the
        /// bridge's default ids are used.
        /// </summary>
        private void _OnClickBackground(GameObject go)
        {
            UIPetsMainLua.SwitchUIPetsPeerSkillDetail(false);
        }

        /// <summary>
        /// This window does not hide itself here; only the overview is switched on.
        /// </summary>
        private void _OnClickButtonCombineSkill(GameObject go)
        {
            UIPetsMainLua.SwitchUIPetsPeerSkillOverview(true);
        }

        #endregion Event
    }
}
