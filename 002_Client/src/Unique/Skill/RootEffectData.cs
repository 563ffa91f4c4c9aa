/*
 * An effect of type Root with no fields of its own, so EffectData.SameTo alone decides sameness.
 */
namespace Unique.Skill
{
    /// <summary>
    /// 停止效果类
    /// </summary>
    public class RootEffectData : EffectData
    {
        public RootEffectData()
            : base(EffectType.Root)
        {
        }
    }
}
