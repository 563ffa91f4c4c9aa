/*
 * Shows the combined skill of a main star and two vice stars together with what the next tier
 * brings. Open stores the main career and vice positions, derives the vice career from the first
 * position and fetches the constellation info; Refresh redraws from those stored values, so Open
 * must run first. Each draw sums the two vice star levels, converts the sum to a skill id offset
 * and fills the current skill, the next skill at offset plus one and a bottom tip, with the
 * maximum level sum deciding whether the next skill and tip apply.
 */
using Client.UI.Controller;
using Metadata;
using Unique;
using Unique.UIEngine;
using UnityEngine;

namespace Client.UI.Window
{
    public class UIPetConstellationPeerSkillWindow : UIWindow<UIPetConstellationPeerSkillWindow, UIPetConstellationPeerSkillController>
    {
        private UIPetLocaleConfig _localeConfig;
        private HostPlayerPetsInfo _hostPlayerPetsInfo;

        private UIEventRegister _register;

        private PetCareerEnum _mainStarPetCareer;
        private PetCareerEnum _viceStarPetCareer;
        private int _viceStarPosition1;
        private int _viceStarPosition2;
        private ConstellationInfo _constellationInfo;

        private UISprite _spritePetCareer;
        private UILabel _labelSkillName;
        private UITextureDisplay _textureDisplaySkill;
        private UILabel _labelSkillDescription;
        private UILabel _labelNextSkillTitle;
        private UILabel _labelNextSkillDescription;
        private UILabel _labelTip;

        public UIPetConstellationPeerSkillWindow()
        {
            _register = new UIEventRegister();
        }

        protected override void _InitialiseImpl()
        {
            base._InitialiseImpl();

            // Host pet info and locale text are fetched once at initialisation and reused by every
            // draw.
            _hostPlayerPetsInfo = PlayerPetsInfoManager.Instance.GetHostPetsInfo();
            _localeConfig = MetadataManager.Instance.GetConfig<UIPetLocaleConfig>();

            _spritePetCareer = UITools.InitSprite("SpritePetCareer", _transform);
            _labelSkillName = UITools.InitLabel("LabelSkillName", _transform);

            var transformContent = _transform.DeepFindEx("Content");
            var textureSkillIcon = UITools.InitTexture("TextureSkillIcon", transformContent);
            _textureDisplaySkill = new UITextureDisplay(textureSkillIcon);
            _labelSkillDescription = UITools.InitLabel("LabelSkillDescription", transformContent);
            _labelNextSkillTitle = UITools.InitLabel("LabelNextSkillTitle", transformContent);
            _labelNextSkillDescription = UITools.InitLabel("LabelNextSkillDescription", transformContent);
            _labelTip = UITools.InitLabel("LabelTip", transformContent);

            var spriteClose = UITools.InitSprite("SpriteClose", _transform);
            _register.onClick(spriteClose, _OnClickButtonExit);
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
        }

        public void Tick(float deltaTime)
        {
        }

        public void Open(PetCareerEnum petCareer, int viceStarPosition1, int viceStarPosition2)
        {
            _mainStarPetCareer = petCareer;
            _viceStarPosition1 = viceStarPosition1;
            _viceStarPosition2 = viceStarPosition2;
            _viceStarPetCareer = _GetPetCareerEnum();
            // Redraws reuse this reference; Open is the only place that sets it.
            _constellationInfo = _hostPlayerPetsInfo.GetConstellationInfo(_mainStarPetCareer);

            _Refresh();
        }

        public void Refresh()
        {
            _Refresh();
        }

        private void _Refresh()
        {
            _SetPetCareerSprite();

            // Example: vice levels 3 and 4 give a sum of 7, which drives the current offset, the
            // next threshold and the max check.
            var viceStarLevelSum = _GetViceStarLevelSum();
            var maxViceStarLevelSum = PetConstellationHelper.GetMaxViceStarLevelSum();
            var nextViceStarLevelSum = PetConstellationHelper.GetNextViceStarLevelSum(viceStarLevelSum);

            var curSkillIdAdd = PetConstellationHelper.GetCombineSkillIdAdd(viceStarLevelSum);
            _SetCurrentSkill(curSkillIdAdd, viceStarLevelSum);
            _SetNextSkill(curSkillIdAdd, viceStarLevelSum, maxViceStarLevelSum);

            _SetBottomTips(viceStarLevelSum, nextViceStarLevelSum, maxViceStarLevelSum);
        }

        private void _SetPetCareerSprite()
        {
            var spriteName = UIPetUtility.GetPetCareerSpriteName2(_mainStarPetCareer);
            _spritePetCareer.SetSpriteNameEx(spriteName);
        }

        /// <summary>
        /// Both level arguments to GetCombineSkill are fixed at 1, so only the careers and the
        /// offset change the lookup.
        /// </summary>
        private void _SetCurrentSkill(int curSkillIdAdd, int viceStarLevelSum)
        {
            var viceSkill = PetCombineSkillHelper.GetCombineSkill(_mainStarPetCareer, _viceStarPetCareer, 1, 1, curSkillIdAdd);
            if (viceSkill != null)
            {
                var template = SkillDisplayTemplate.GetSkillDisplayTemplate(viceSkill.combine_skill_id);
                // With a skill but no display template nothing is written, so the previous name,
                // icon and description stay.
                if (template != null)
                {
                    var skillName = _GetSkillNameWithLevel(viceSkill.combine_skill_id, viceStarLevelSum);
                    _labelSkillName.SetTextEx(skillName);
                    _textureDisplaySkill.LoadSkill(template.icon_texture_path);
                    var skillDescription = _GetSkillDescription(viceSkill.combine_skill_id, viceSkill.combine_skill_level);
                    _labelSkillDescription.SetTextEx(skillDescription);
                }
            }
            else
            {
                // No combined skill clears the name, icon and description.
                _labelSkillName.SetTextEx(string.Empty);
                _textureDisplaySkill.ClearEx();
                _labelSkillDescription.SetTextEx(string.Empty);
            }
        }

        private void _SetNextSkill(int curSkillIdAdd, int viceStarLevelSum, int maxViceStarLevelSum)
        {
            // At or above the maximum level sum the max title replaces the preview; the >= also
            // covers sums beyond the configured maximum.
            var isMax = viceStarLevelSum >= maxViceStarLevelSum;
            if (isMax)
            {
                _labelNextSkillTitle.SetTextEx(_localeConfig.pet_constellation_next_combine_skill_title_max);
                _labelNextSkillDescription.SetTextEx(string.Empty);
            }
            else
            {
                // The preview is the skill at the following offset, so offset 2 previews the skill
                // at offset 3.
                var nextSkillIdAdd = curSkillIdAdd + 1;
                var viceSkill = PetCombineSkillHelper.GetCombineSkill(_mainStarPetCareer, _viceStarPetCareer, 1, 1, nextSkillIdAdd);
                // When the next skill or its template is missing, both next-skill labels keep
                // their previous text.
                if (viceSkill != null)
                {
                    var template = SkillDisplayTemplate.GetSkillDisplayTemplate(viceSkill.combine_skill_id);
                    if (template != null)
                    {
                        _labelNextSkillTitle.SetTextEx(_localeConfig.pet_constellation_next_combine_skill_title);
                        var skillDescription = _GetSkillDescription(viceSkill.combine_skill_id, viceSkill.combine_skill_level);
                        _labelNextSkillDescription.SetTextEx(skillDescription);
                    }
                }
            }
        }

        private void _SetBottomTips(int curViceStarLevelSum, int nextViceStarLevelSum, int maxViceStarLevelSum)
        {
            // Without a LabelTip widget the tip step is skipped.
            if (_labelTip != null)
            {
                var isMax = curViceStarLevelSum >= maxViceStarLevelSum;
                if (!isMax)
                {
                    // Example: a current sum of 7 and a next sum of 10 are formatted into the
                    // locale message as arguments 0 and 1.
                    var tip = string.Format(_localeConfig.pet_constellation_combine_skill_lv_message, curViceStarLevelSum, nextViceStarLevelSum);
                    _labelTip.SetTextEx(tip);
                }
                // The tip text is only rewritten below the maximum; at the maximum the label is
                // hidden and keeps its earlier text.
                _labelTip.SetActiveEx(!isMax);
            }
        }

        private int _GetViceStarLevelSum()
        {
            int curStarLevel1 = _constellationInfo.GetViceStarLevel(_viceStarPosition1);
            int curStarLevel2 = _constellationInfo.GetViceStarLevel(_viceStarPosition2);
            return curStarLevel1 + curStarLevel2;
        }

        private string _GetSkillDescription(int skillId, int skillLevel)
        {
            var template = MetadataManager.Instance.GetTemplate<UIPetCombineSkillDescAddTemplate>(skillId);
            // The description is description1 of the template keyed by the combined skill id.
            return template.description1;
        }

        private string _GetSkillNameWithLevel(int skillId, int viceStarLevelSum)
        {
            var template = MetadataManager.Instance.GetTemplate<UIPetCombineSkillDescAddTemplate>(skillId);
            // The name is the template name keyed by skill id, with no level text added.
            return template.name;
        }

        private PetCareerEnum _GetPetCareerEnum()
        {
            // Division happens before the shift, so positions 2 and 3 both give 1 << 1 = 2, and
            // position 0 gives 1.
            return (PetCareerEnum)(1 << _viceStarPosition1 / 2);
        }

        private void _OnClickButtonExit(GameObject go)
        {
            // Closing goes through the Lua switch with false, no career and zero positions.
            UIPetConstellationLua.SwitchUIPetConstellationPeerSkill(false, PetCareerEnum.None, 0, 0);
        }
    }
}
