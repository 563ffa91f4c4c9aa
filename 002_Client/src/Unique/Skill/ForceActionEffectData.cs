/*
 * Names the action forced on a target and compares two such effects.
 */
namespace Unique.Skill
{
    /// <summary>
    /// 强制播放动作类
    /// </summary>
    public class ForceActionEffectData : EffectData
    {
        /// <summary>
        /// 权重值 动作
        /// 如果角色拥有动作并且该动作权重值大于目标技能的权重 则该动作不会被播放
        /// </summary>
        public string Action;

        public ForceActionEffectData()
            : base(EffectType.ForceAction)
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

            ForceActionEffectData rhs = effectdata as ForceActionEffectData;

            if(this.Action != rhs.Action)
            {
                return false;
            }

            return true;
        }
    }
}
