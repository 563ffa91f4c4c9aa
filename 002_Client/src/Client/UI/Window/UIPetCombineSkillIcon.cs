/*
 * Shows the combined skill of one pet team. The constructor finds the name label, icon texture and
 * lock label under the given transform. Only when all three are found does it wrap the texture for
 * loading, register the click and mark the icon valid. Refresh reads the team's master and slave
 * pet ids from the window's pet change helper and asks PetCombineSkillHelper for a combined skill,
 * then either fills in the icon and name or hides them. A click hands the team id back to the
 * window.
 */
using UnityEngine;
using Unique;
using Client;
using Unique.UIEngine;
using LuaInterface;

namespace Client.UI.Window
{
    /// <summary>
    /// 宠物协同技能图标
    /// </summary>
    public class UIPetCombineSkillIcon
    {
        /// <summary>
        /// teamId indexes petChangeHelper.PetTeams in Refresh and is passed back to the window on
        /// click, so it must be a valid team index for the window's helper.
        /// </summary>
        public UIPetCombineSkillIcon(int teamId, Transform transform, UIPetsMainWindow window)
        {
            _teamId = teamId;
            _transform = transform;
            _window = window;

            _labelSkillName = UITools.InitLabel(UI_ElementName.COMBINE_SKILL_NAME, _transform, true, true, string.Empty);
            _textureSkillIcon = UITools.InitTexture(UI_ElementName.COMBINE_SKILL_ICON, _transform, true);
            _labelLock = UITools.InitLabel(UI_ElementName.COMBINE_SKILL_LOCK, _transform, true, false, null);
            _labelLock.SetActiveEx(false);

            // 检查所有对象都已成功初始化
            if (_labelLock != null && _labelSkillName != null && _textureSkillIcon != null)
            {
                // The texture loader and the click handler are set up only in this branch, so
                // callers can tell from Valid whether Refresh has what it needs.
                _textureDisplaySkillIcon = new UITextureDisplay(_textureSkillIcon);
                _window.Register.onClick(_transform, UI_ElementName.COMBINE_SKILL_BUTTON, _OnClickButton);

                _valid = true;
            }
        }

        /// <summary>
        /// 刷新
        /// </summary>
        public void Refresh()
        {
            var hostPlayerPetsInfo = _window.hostPlayerPetsInfo;
            // Both ids come from the same team entry. Together with the host's pet info, this pair
            // decides whether a combined skill exists at all.
            int masterPetId = _window.petChangeHelper.PetTeams[_teamId].MasterPetId;
            int slavePetId = _window.petChangeHelper.PetTeams[_teamId].SlavePetId;
            var skill = PetCombineSkillHelper.GetPetCombineSkill(hostPlayerPetsInfo, masterPetId, slavePetId);
            if (skill != null)
            {
                Metadata.SkillDisplayTemplate skillDisplayTemplate = Metadata.SkillDisplayTemplate.GetSkillDisplayTemplate(skill.combine_skill_id);
                if (skillDisplayTemplate != null)
                {
                    // The second argument is passed as false on every load. The icon keeps its
                    // previous texture when no display template is found.
                    _textureDisplaySkillIcon.LoadSkill(skillDisplayTemplate.icon_texture_path, false);
                }

                // When the lookup above returned null, an empty name is used instead.
                // Only the icon load is guarded by that check.
                string skillName = string.Format(UI_ElementName.COMBINE_SKILL_LOCK_Text, skill.combine_skill_display_level, skillDisplayTemplate != null ? skillDisplayTemplate.name : string.Empty);
                _labelSkillName.SetTextEx(skillName);
                // Showing or hiding touches only the name and the icon. The lock label is driven
                // separately through SetLockActive.
                _SetActive(true);
            }
            else
            {
                _SetActive(false);
            }
        }

        public void SetLockActive(bool active)
        {
            _labelLock.SetActiveEx(active);
        }

        private void _SetActive(bool active)
        {
            _labelSkillName.SetActiveEx(active);
            _textureSkillIcon.SetActiveEx(active);
        }

        private void _OnClickButton(GameObject go)
        {
            // Opens the window's peer skill detail with true and this icon's team id.
            _window.UIPetPeerSkillDetail(true, _teamId);
        }

        public bool Valid
        {
            get { return _valid; }
        }

        private bool _valid = false;
        private int _teamId;
        private Transform _transform;
        private UIPetsMainWindow _window;

        private UILabel _labelSkillName;
        private UITexture _textureSkillIcon;
        private UITextureDisplay _textureDisplaySkillIcon;
        private UILabel _labelLock;
    }
}
