/*
 * Carries the ID of a touch sense to play and compares two such effects.
 */
namespace Unique.Skill
{
    /// <summary>
    /// 播放触感类
    /// </summary>
    public class PlayTouchSenseEffectData : EffectData
    {
        /// <summary>
        /// 触感ID
        /// </summary>
        public AttributeValueInt32 TouchSenseID;

        /// <summary>
        /// 构建函数
        /// </summary>
        public PlayTouchSenseEffectData()
            : base(EffectType.PlayTouchSense)
        {
        }

        /// <summary>
        /// The constructor sets only the base fields. Apart from those shared fields, only the IDs
        /// are compared, as ints.
        /// </summary>
        public override bool SameTo(EffectData effectdata)
        {
            if(!base.SameTo(effectdata))
            {
                return false;
            }

            PlayTouchSenseEffectData rhs = effectdata as PlayTouchSenseEffectData;

            if((int)this.TouchSenseID != (int)rhs.TouchSenseID)
            {
                return false;
            }

            return true;
        }
    }
}
