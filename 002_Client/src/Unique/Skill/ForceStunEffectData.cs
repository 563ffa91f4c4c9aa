/*
 * Names the action played during a forced stun and compares two such effects.
 */
namespace Unique.Skill
{
    /// <summary>
    /// 强制眩晕类
    /// </summary>
    public class ForceStunEffectData : EffectData
    {
        /// <summary>
        /// 眩晕动作
        /// </summary>
        public string Action;

        public ForceStunEffectData()
            : base(EffectType.ForceStun)
        {
            // Starts empty.
            Action = string.Empty;
        }

        /// <summary>
        /// The same when base.SameTo passes and the action names are ordinal-equal.
        /// </summary>
        public override bool SameTo(EffectData effectdata)
        {
            if(!base.SameTo(effectdata))
            {
                return false;
            }

            ForceStunEffectData rhs = effectdata as ForceStunEffectData;

            if(this.Action != rhs.Action)
            {
                return false;
            }

            return true;
        }
    }
}
