/*
 * Shows the combined skill unlocked by a main star and a pair of vice stars. Open records the main
 * career and both vice positions, derives the vice career from the first position, fetches the
 * main career's constellation info and draws; Refresh redraws from those stored values, so Open
 * has to run first. Drawing sums the two vice star levels, turns the sum into a skill id offset
 * and looks up the combined skill and its templates for the name, icon and description.
 */
using Client.UI.Controller;
using Metadata;
using Unique;
using Unique.UIEngine;

namespace Client.UI.Window
{
    public class UIPetConstellationPeerSkillUnlockWindow : UIWindow<UIPetConstellationPeerSkillUnlockWindow, UIPetConstellationPeerSkillUnlockController>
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

        public UIPetConstellationPeerSkillUnlockWindow()
        {
            _register = new UIEventRegister();
        }

        protected override void _InitialiseImpl()
        {
            base._InitialiseImpl();

            _hostPlayerPetsInfo = PlayerPetsInfoManager.Instance.GetHostPetsInfo();
            _localeConfig = MetadataManager.Instance.GetConfig<UIPetLocaleConfig>();

            var transformContent = _transform.DeepFindEx("Content");
            _spritePetCareer = UITools.InitSprite("SpritePetCareer", transformContent);
            _labelSkillName = UITools.InitLabel("LabelSkillName", transformContent);

            var textureSkillIcon = UITools.InitTexture("TextureSkillIcon", transformContent);
            _textureDisplaySkill = new UITextureDisplay(textureSkillIcon);
            _labelSkillDescription = UITools.InitLabel("LabelSkillDescription", transformContent);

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
            // Refresh reuses this reference instead of fetching it again; Open is the only place
            // that sets it.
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

            int curStarLevel1 = _constellationInfo.GetViceStarLevel(_viceStarPosition1);
            int curStarLevel2 = _constellationInfo.GetViceStarLevel(_viceStarPosition2);
            // Example: vice levels 2 and 3 give a sum of 5, which PetConstellationHelper turns
            // into the skill id offset passed on.
            var viceStarLevelSum = curStarLevel1 + curStarLevel2;
            var curSkillIdAdd = PetConstellationHelper.GetCombineSkillIdAdd(viceStarLevelSum);
            _SetCurrentSkill(curSkillIdAdd, viceStarLevelSum);
        }

        private void _SetPetCareerSprite()
        {
            var spriteName = UIPetUtility.GetPetCareerSpriteName2(_mainStarPetCareer);
            _spritePetCareer.SetSpriteNameEx(spriteName);
        }

        private void _SetCurrentSkill(int skillIdAdd, int viceStarLevelSum)
        {
            // The two level arguments are fixed at 1, so the lookup here varies only with the two
            // careers and the offset.
            var viceSkill = PetCombineSkillHelper.GetCombineSkill(_mainStarPetCareer, _viceStarPetCareer, 1, 1, skillIdAdd);
            if (viceSkill != null)
            {
                var template = SkillDisplayTemplate.GetSkillDisplayTemplate(viceSkill.combine_skill_id);
                // A skill with no display template updates nothing, leaving the previous name,
                // icon and description on screen.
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
                // Without a matching combined skill the name, icon and description are cleared.
                _labelSkillName.SetTextEx(string.Empty);
                _textureDisplaySkill.ClearEx();
                _labelSkillDescription.SetTextEx(string.Empty);
            }
        }

        private string _GetSkillDescription(int skillId, int skillLevel)
        {
            // Reads description1 of the description template keyed by the combined skill id.
            var template = MetadataManager.Instance.GetTemplate<UIPetCombineSkillDescAddTemplate>(skillId);
            return template.description1;
        }

        private string _GetSkillNameWithLevel(int skillId, int viceStarLevelSum)
        {
            // The shown name is the template name keyed by skill id, with no level text appended.
            var template = MetadataManager.Instance.GetTemplate<UIPetCombineSkillDescAddTemplate>(skillId);
            return template.name;
        }

        private PetCareerEnum _GetPetCareerEnum()
        {
            // Division binds tighter than the shift, so position 4 gives 1 << 2 = 4 and position 5
            // also gives 4; each pair of positions shares one career value.
            return (PetCareerEnum)(1 << _viceStarPosition1 / 2);
        }

        private void _OnClickButtonExit(UnityEngine.GameObject go)
        {
            // Closing goes through the Lua switch with false, no career and zero positions rather
            // than hiding the window directly.
            UIPetConstellationLua.SwitchUIPetConstellationPeerSkillUnlock(false, PetCareerEnum.None, 0, 0);
        }
    }
}
