/*
 * Serves as the base of the skill effect records. It holds the shared chance, timing, targeting
 * and graphics/sound settings, and it fixes the effect type in the constructor. Subclasses pass
 * their own EffectType to the constructor, and their SameTo overrides call base.SameTo before
 * comparing their own fields. The static helpers forward to EffectDataUtility, so callers can
 * order effects and test camps through this type.
 */
namespace Unique.Skill
{
    /// <summary>
    /// 效果数据类
    /// </summary>
    public class EffectData
    {
        #region 基础设定

        /// <summary>
        /// 效果类型 技能Effect里不允许设定 错误操作
        /// </summary>
        private readonly AttributeValueInt32 _EffectType;

        /// <summary>
        /// 编辑器用名字
        /// </summary>
        public string EditorName;

        /// <summary>
        /// 发动几率
        /// </summary>
        public AttributeValueFloat Chance;

        /// <summary>
        /// 开始时间
        /// </summary>
        public AttributeValueFloat StartTime;

        /// <summary>
        /// 效果持续时间
        /// 设为0时为瞬间
        /// </summary>
        public AttributeValueFloat EffectiveTime;

        /// <summary>
        /// 生效间隔
        /// -1则说明单次生效
        /// </summary>
        public AttributeValueFloat IntervalTime;

        /// <summary>
        /// 目标类型
        /// </summary>
        public AttributeValueInt32 TargetType;

        /// <summary>
        /// Gfx路径
        /// </summary>
        public string GFXPath;

        /// <summary>
        /// gfx触发时间
        /// 以normalizedTime为单位
        /// </summary>
        public AttributeValueFloat GFXTime;

        /// <summary>
        /// gfx持续时间
        /// 以normalizedTime为单位
        /// </summary>
        public AttributeValueFloat GFXTimeToDisapper;

        /// <summary>
        /// 挂载点
        /// </summary>
        public string GFXAttachBone;

        /// <summary>
        /// sfx路径  客户端没有该项
        /// </summary>
        public string SFXEvent;
        #endregion

        /// <summary>
        /// 效果数据构造函数
        /// </summary>
        /// <param name="effectType">效果类型</param>
        public EffectData(EffectType effectType)
        {
            // Defaults: chance 1, start time 0, effective time 0 (so IsImmediately is true),
            // interval -1 (a single trigger, per the field comment), target type 0, GFX time 1 and
            // every string empty. With TargetType 0, IsTargetType and IsTarget return false for
            // any target type.
            EditorName = string.Empty;
            Chance = (AttributeValueFloat)1f;
            StartTime = (AttributeValueFloat)0f;
            EffectiveTime = (AttributeValueFloat)0f;
            IntervalTime = (AttributeValueFloat)(-1f);
            TargetType = (AttributeValueInt32)0;
            GFXPath = string.Empty;
            GFXTime = (AttributeValueFloat)1f;
            GFXTimeToDisapper = (AttributeValueFloat)0f;
            GFXAttachBone = string.Empty;
            SFXEvent = string.Empty;

            // The enum is stored as its int value and read back by the EffectType property. The
            // field is readonly, so this is its only assignment.
            _EffectType = (AttributeValueInt32)(int)effectType;
        }

        /// <summary>
        /// 与EffectData扩展对象比较项目
        /// </summary>
        /// <param name="x">左类型</param>
        /// <param name="y">右类型</param>
        /// <returns>排序信息</returns>
        public static int Compare(EffectData x, EffectData y)
        {
            // Orders by start time, then effective time, then effect type. The signature fits
            // Comparison<EffectData>, so it can be passed to List.Sort.
            return EffectDataUtility.Compare(x, y);
        }

        /// <summary>
        /// 判断对方阵营是否属于效果目标范围内
        /// </summary>
        /// <param name="casterCamp">施放者阵营类型</param>
        /// <param name="receiverCamp">承受者阵营类型</param>
        /// <returns>判断结果</returns>
        public static bool IsTarget(int targetTypes, EffectCampType casterCamp, EffectCampType receiverCamp)
        {
            // The bit test and camp rules are in EffectDataUtility.IsTarget.
            return EffectDataUtility.IsTarget(targetTypes, casterCamp, receiverCamp);
        }

        /// <summary>
        /// 判断被施放者的阵营类型是否属于效果目标范围内
        /// </summary>
        public static bool IsTargetType(int targetTypes, EffectTargetType targetType)
        {
            return EffectDataUtility.IsTargetType(targetTypes, targetType);
        }

        /// <summary>
        /// 判断对方是不是自己阵营
        /// </summary>
        /// <param name="casterCamp">施放者阵营类型</param>
        /// <param name="receiverCamp">承受者阵营类型</param>
        /// <returns>判断结果</returns>
        public static bool IsPartner(EffectCampType casterCamp, EffectCampType receiverCamp)
        {
            return EffectDataUtility.IsPartner(casterCamp, receiverCamp);
        }

        /// <summary>
        /// 判断对方是不是对立阵营
        /// </summary>
        /// <param name="casterCamp">施放者阵营类型</param>
        /// <param name="receiverCamp">承受者阵营类型</param>
        /// <returns>判断结果</returns>
        public static bool IsEnemy(EffectCampType casterCamp, EffectCampType receiverCamp)
        {
            return EffectDataUtility.IsEnemy(casterCamp, receiverCamp);
        }

        /// <summary>
        /// 是否瞬间技能
        /// </summary>
        public bool IsImmediately
        {
            // This is an exact float test, so an EffectiveTime of 0.0001 does not count as
            // immediate.
            get { return (float)this.EffectiveTime == 0f; }
        }

        /// <summary>
        /// 效果类型
        /// </summary>
        public EffectType EffectType
        {
            get
            {
                // Turns the stored value into an int and then into the enum.
                return (EffectType)(int)_EffectType;
            }
        }

        /// <summary>
        /// Compares the type and every shared field except EditorName, so two effects that differ
        /// only in editor name count as the same. Checking EffectType here first is what lets the
        /// subclass overrides cast the other object to their own type.
        /// </summary>
        public virtual bool SameTo(EffectData effectdata)
        {
            if(this.EffectType != effectdata.EffectType || (float)this.Chance != (float)effectdata.Chance || (float)this.StartTime != (float)effectdata.StartTime || (float)this.EffectiveTime != (float)effectdata.EffectiveTime || (float)this.IntervalTime != (float)effectdata.IntervalTime || (int)this.TargetType != (int)effectdata.TargetType || this.GFXPath != effectdata.GFXPath || (float)this.GFXTime != (float)effectdata.GFXTime || (float)this.GFXTimeToDisapper != (float)effectdata.GFXTimeToDisapper || this.GFXAttachBone != effectdata.GFXAttachBone || this.SFXEvent != effectdata.SFXEvent)
            {
                return false;
            }

            return true;
        }
    }
}
