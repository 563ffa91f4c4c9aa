/*
 * Holds the rules behind EffectData's static helpers. It builds a mask of all target types, tests
 * a target mask against the caster's and receiver's camps, and orders effects. IsTarget combines
 * the bit test in IsTargetType with the camp rules in IsPartner and IsEnemy. Compare sorts by
 * start time, then effective time, then type.
 */
namespace Unique.Skill
{
    using Lua;
    using System;

    /// <summary>
    /// EffectData的扩展对象类
    /// </summary>
    [WrappableAttribute]
    public static class EffectDataUtility
    {
        /// <summary>
        /// 获取所有目标的总数值
        /// </summary>
        /// <returns>目标总数</returns>
        public static int GetEverythingTarget()
        {
            // ORs every EffectTargetType value together. With members 1, 2 and 4 the mask is 7,
            // which IsTargetType accepts for each of them; a member valued 0 adds nothing.
            int result = 0;

            EffectTargetType[] targetTypes = (EffectTargetType[])Enum.GetValues(typeof(EffectTargetType));

            for(int i = 0; i < targetTypes.Length; i ++)
            {
                result |= (int)targetTypes[i];
            }

            return result;
        }

        /// <summary>
        /// 判断对方阵营是否属于效果目标范围内
        /// </summary>
        /// <param name="casterCamp">施放者阵营类型</param>
        /// <param name="receiverCamp">承受者阵营类型</param>
        /// <returns>判断结果</returns>
        public static bool IsTarget(int targetTypes, EffectCampType casterCamp, EffectCampType receiverCamp)
        {
            // A receiver passes if the Partner bit is set and the camps are partners, or if the
            // Enemy bit is set and the camps are enemies. Other bits in the mask play no part
            // here.
            if(EffectDataUtility.IsTargetType(targetTypes, EffectTargetType.Partner) && EffectDataUtility.IsPartner(casterCamp, receiverCamp))
            {
                return true;
            }

            if(EffectDataUtility.IsTargetType(targetTypes, EffectTargetType.Enemy) && EffectDataUtility.IsEnemy(casterCamp, receiverCamp))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 判断被施放者的阵营类型是否属于效果目标范围内
        /// </summary>
        public static bool IsTargetType(int targetTypes, EffectTargetType targetType)
        {
            // True when the two masks share at least one bit, so a targetType whose value is 0
            // never matches.
            return  (targetTypes & (int)targetType) != 0;
        }

        /// <summary>
        /// 判断对方是不是自己阵营
        /// </summary>
        /// <param name="casterCamp">施放者阵营类型</param>
        /// <param name="receiverCamp">承受者阵营类型</param>
        /// <returns>判断结果</returns>
        public static bool IsPartner(EffectCampType casterCamp, EffectCampType receiverCamp)
        {
            // A Neutral caster has no partners, not even a Neutral receiver.
            if(casterCamp == EffectCampType.Neutral)
            {
                return false;
            }

            return (casterCamp == receiverCamp);
        }

        /// <summary>
        /// 判断对方是不是对立阵营
        /// </summary>
        /// <param name="casterCamp">施放者阵营类型</param>
        /// <param name="receiverCamp">承受者阵营类型</param>
        /// <returns>判断结果</returns>
        public static bool IsEnemy(EffectCampType casterCamp, EffectCampType receiverCamp)
        {
            // A White receiver is never an enemy, whatever the caster's camp.
            if(receiverCamp == EffectCampType.White)
            {
                return false;
            }

            // A Neutral or White caster treats every non-White receiver as an enemy. Together with
            // IsPartner, this makes Neutral against Neutral an enemy and never a partner.
            if(casterCamp == EffectCampType.Neutral || casterCamp == EffectCampType.White)
            {
                return true;
            }

            // In all other cases, different camps are enemies and the same camp is not.
            return (casterCamp != receiverCamp);
        }

        /// <summary>
        /// 比大小
        /// </summary>
        /// <param name="x">x</param>
        /// <param name="y">y</param>
        /// <returns>大小</returns>
        public static int Compare(EffectData x, EffectData y)
        {
            // Start time decides first. Example: two effects with StartTime 0.5 and EffectiveTime
            // 0 and 2 tie on the first key and return -1 on the second.
            if((float)x.StartTime < (float)y.StartTime)
            {
                return -1;
            }

            if((float)x.StartTime > (float)y.StartTime)
            {
                return 1;
            }

            if((float)x.EffectiveTime < (float)y.EffectiveTime)
            {
                return -1;
            }

            if((float)x.EffectiveTime > (float)y.EffectiveTime)
            {
                return 1;
            }

            // Effect type breaks the last tie; 0 means all three keys are equal.
            if((int)x.EffectType < (int)y.EffectType)
            {
                return -1;
            }

            if((int)x.EffectType > (int)y.EffectType)
            {
                return 1;
            }

            return 0;
        }
    }
}
