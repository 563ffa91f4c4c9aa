/*
 * Carries the parameters of the camera shake played when a skill is cast: an angular-frequency
 * factor, an amplitude, a frequency and a direction. SameTo compares two such effects.
 */
using UnityEngine;

namespace Unique.Skill
{
    /// <summary>
    /// 摄像机阻尼类
    /// 技能施放时，摄像机对技能产生震动的效果
    /// </summary>
    public class CameraDampingEffectData : EffectData
    {
        /// <summary>
        /// 摄像机阻尼公式用的角频率因子
        /// </summary>
        public AttributeValueFloat Factor;

        /// <summary>
        /// 摄像机阻尼公式用的振幅
        /// </summary>
        public AttributeValueFloat Amplitude;

        /// <summary>
        /// 摄像机阻尼公式用的频率
        /// </summary>
        public AttributeValueFloat Frequency;

        /// <summary>
        /// 阻尼的方向
        /// </summary>
        public Vector3 Direction;

        public CameraDampingEffectData()
            : base(EffectType.CameraDamping)
        {
            // Defaults are factor 16, amplitude 0.2 and frequency 8, with the shake along
            // Vector3.up.
            Factor = (AttributeValueFloat)16f;
            Amplitude = (AttributeValueFloat)0.2f;
            Frequency = (AttributeValueFloat)8f;
            Direction = Vector3.up;
        }

        public override bool SameTo(EffectData effectdata)
        {
            if(!base.SameTo(effectdata))
            {
                return false;
            }

            CameraDampingEffectData rhs = effectdata as CameraDampingEffectData;

            // Direction uses Unity's Vector3 inequality, which treats nearly equal vectors as
            // equal. The three floats must match exactly.
            if((float)this.Factor != (float)rhs.Factor ||
               (float)this.Amplitude != (float)rhs.Amplitude ||
               (float)this.Frequency != (float)rhs.Frequency ||
               this.Direction != rhs.Direction)
            {
                return false;
            }

            return true;
        }
    }
}
