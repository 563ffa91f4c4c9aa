/*
 * Binds one cell of the peer-skill overview grid. The constructor finds the child widgets by path,
 * and Refresh fills them from the combine-skill description row with the given id. The
 * ITransformOwner members let a grid cell hold the object. Show, hide and tick are empty, so the
 * widgets stay alive between refreshes.
 */
using System;
using UnityEngine;
using Metadata;
using Unique.UIEngine;
using Unique;

namespace Client.UI.Window
{
    public class UIPetPeerSkillDisplay : ITransformOwner<UIPetPeerSkillDisplay>
    {
        private bool _valid;
        private Transform _transform;

        private UISprite _spriteLeft;
        private UISprite _spriteRight;
        private UITexture _textureSkill;
        private UITextureDisplay _textureDisplaySkill;
        private UILabel _labelSkillName;
        private UILabel _labelSkillDesc;

        public UIPetPeerSkillDisplay(Transform transform)
        {
            _transform = transform;

            _spriteLeft = UITools.InitSprite("Sprite/Host", _transform);
            _spriteRight = UITools.InitSprite("Sprite/Guest", _transform);
            _textureSkill = UITools.InitTexture("Texture/Skill", _transform);
            _labelSkillName = UITools.InitLabel("MidBg/Label", _transform);
            _labelSkillDesc = UITools.InitLabel("Description", _transform);

            // Valid is true only if all five widgets were found. Otherwise _textureDisplaySkill
            // stays null, and Refresh does not check Valid itself.
            if (_spriteLeft != null && _spriteRight != null && _textureSkill != null
                && _labelSkillName != null && _labelSkillDesc != null)
            {
                _textureDisplaySkill = new UITextureDisplay(_textureSkill);
                _valid = true;
            }
        }

        #region ITransformOwner

        /// <summary>
        /// 展示。觉得没必要删除一个object，所以默认就不删除
        /// </summary>
        public void OnShow()
        {
        }

        /// <summary>
        /// 回收
        /// </summary>
        public void OnHide()
        {
        }

        public void OnTick(float deltaTime)
        {
        }

        public Transform GetTransform()
        {
            return _transform;
        }

        #endregion ITransformOwner

        /// <summary>
        /// index is a UIPetCombineSkillDescTemplate id, and the overview grid passes the cell index
        /// + 1. A missing row logs an error and leaves the widgets showing their previous contents.
        /// </summary>
        public void Refresh(int index)
		{
			var template = MetadataManager.Instance.GetTemplate<UIPetCombineSkillDescTemplate>(index);
			if (template == null)
			{
                Console.Error.WriteLine("Can not find UIPetCombineSkillDescTemplate, cur index = " + index);
				return;
			}
            _spriteLeft.SetSpriteNameEx(UIPetUtility.GetPetCareerSpriteName((PetCareerEnum)template.career1));
            _spriteRight.SetSpriteNameEx(UIPetUtility.GetPetCareerSpriteName((PetCareerEnum)template.career2));
            _labelSkillName.SetTextEx(template.name);
            _labelSkillDesc.SetTextEx(template.description2);

			// The skill is found from the two careers in the row plus the constant arguments 1, 1
			// and 0, not from any pet id. If no combine skill or no display template is found, the
			// icon keeps whatever texture it had before.
			ConstellationCombineSkill combineSkill = PetCombineSkillHelper.GetCombineSkill((PetCareerEnum)template.career1, (PetCareerEnum)template.career2, 1, 1, 0);
			if (combineSkill != null)
			{
				var skillTemplate = SkillDisplayTemplate.GetSkillDisplayTemplate(combineSkill.combine_skill_id);
				if (skillTemplate != null)
				{
					_textureDisplaySkill.LoadSkill(skillTemplate.icon_texture_path);
				}
			}
		}

        public bool Valid { get { return _valid; } }
    }
}
