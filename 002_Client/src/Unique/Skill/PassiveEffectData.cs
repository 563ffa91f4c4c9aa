/*
 * Links an effect to a passive skill by ID, records whether it can be dispersed, and compares two
 * such effects.
 */
namespace Unique.Skill
{
    /// <summary>
    /// 被动类
    /// </summary>
    public class PassiveEffectData : EffectData
    {
        /// <summary>
        /// 被动ID
        /// </summary>
        public AttributeValueInt32 PassiveSkillID;

        /// <summary>
        /// 是否能被消除
        /// </summary>
        public AttributeValueBool CanDisperse;

        public PassiveEffectData()
            : base(EffectType.Passive)
        {
            // Defaults are ID 0 with dispersal allowed.
            PassiveSkillID = (AttributeValueInt32)0;
            CanDisperse = (AttributeValueBool)true;
        }

        /// <summary>
        /// Checks the ID before the disperse flag, and either mismatch returns false.
        /// </summary>
        public override bool SameTo(EffectData effectdata)
        {
            if(!base.SameTo(effectdata))
            {
                return false;
            }

            PassiveEffectData rhs = effectdata as PassiveEffectData;

            if((int)this.PassiveSkillID != (int)rhs.PassiveSkillID)
            {
                return false;
            }

            if((bool)this.CanDisperse != (bool)rhs.CanDisperse)
            {
                return false;
            }
            return true;
        }
    }
}
