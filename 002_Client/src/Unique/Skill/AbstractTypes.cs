using System;
using UnityEngine;
using Lua;
using Unique.AIEngine;
using Unique.Expression;

namespace Unique.Skill
{
    [Wrappable]
    public enum EffectType
    {
        /// <summary>
        /// Numbers are explicit and sparse: 14 and 20 to 63 are unused, active effects sit below
        /// 64, and passive effects start at 64.
        /// </summary>
        None = 0,

        //active
        Resistance = 1,             //免伤
        Disperse = 2,               //驱散
        Damage = 3,                 //伤害
        ForceMove = 4,              //位移
        ForceAction = 5,            //强制动作
        Root = 6,                   //束缚
        ForceStun = 7,              //击倒
        EnhancementAttribute = 8,   //增益属性
        AilmentAttribute = 9,       //减益属性
        ChangeMoveSpeed = 10,       //改变移速
        DisperseEnhancement = 11,   //驱散增益
        DisperseAilment = 12,       //驱散减益
        Mark = 13,                  //进入标记状态
        ReduceHealthPoint = 15,     //减少最大生命值
        ChangeHealthPoint = 16,     //改变当前生命值
        ChangeMagicPoint = 17,      //改变当前能量值
        Blood = 18,                 //吸血
        ChargeDamage = 19,          //蓄力伤害
        DelayDamage = 20,
        //pasive
        Passive = 64,               //被动

        /// <summary>
        /// Passive triggers follow Passive at 65 and 66; SetPose stands alone at 80.
        /// </summary>
        TriggerHealthPoint = 65,    //触发生命值
        TriggerMagicPoint = 66,     //触发能量值

        SetPose = 80,               //设置姿态
        /// <summary>
        /// From 128 (0x80) values come in blocks: 128 to 133, 144 to 145 (0x90) and 160 to 162
        /// (0xA0).
        /// </summary>
        SubCaster = 128,            //释放子技能
        ChargeSubCaster = 129,      //蓄力子技能
        Summon = 130,               //召唤
        SelfTransformation = 131,   //变身
        Taunt = 132,                //仇恨
        SkillInvisible = 133,       //技能无敌
        LoopDamage = 144,           //周期伤害       
        LoopSubCaster = 145,        //周期子技能

        CameraDamping = 160,        //摄像机阻尼
        BuffSubCaster = 161,        //松弛子技能
        PlayTouchSense = 162,       //播放震动

        PasteEffect = 255,          //仅用于情景帐号逻辑特殊处理

        /// <summary>
        /// The names EffectDataUtility's Lua list adds, numbered on from 256.
        /// </summary>
        HP = 256,
        DOT = 257,
        HOT = 258,
        MELEE = 259,
        RANGE = 260,
        FORCE = 261,
        ROTATE = 262,
        BLINK = 263,
        SHIFT = 264,
        BUFF = 265,
        DEBUFF = 266,
        MAX_HP = 267,
        EXPERIENCE = 268,
        W_RESIST = 269,
        WUXING_BUFF = 270,
        WUXING_DRAIN = 271,
        PET_SUMMON = 272,
        PULL = 273,
        ARRAY_SKILL = 274,
        SHORTEN_CD = 275,
        CALL_DEVA = 276,
        SET_MANA = 277,
        ADD_MANA = 278,
        REMOVE_BUFF = 279,
        REMOVE_DEBUFF = 280,
        CD_CHECKER = 281,
        SUMMON_SPECIAL_TRAP = 282,
        DISPEL = 283,
        ELEMENT_DAMAGE = 284,
        REBORN = 285,
        SUICIDE = 286,
        MAX = 287,
        DictSkill = 288,
    }

    /// <summary>
    /// Battle is 0 and the rest count up in declared order: NormalAttack 1, Professional 2,
    /// WeaponPower 3.
    /// </summary>
    public enum SkillType
    {
        Battle = 0,         //战斗技能
        NormalAttack,       //普通攻击
        Professional,       //职业技能
        WeaponPower,        //武器技能
    }

    /// <summary>
    /// None is 0, so a default value means no requirement type; the rest follow from 1.
    /// </summary>
    public enum SkillRequirementType
    {
        None,
        EnoughMagicPoint,   //足够的能量值
        NonForceAction,     //非强制动作
        NonRooted,          //非束缚状态
    }

    /// <summary>
    /// Count must stay last, so add new timings before PassiveSkillTriggerTiming_Max.
    /// </summary>
    public enum PassiveSkillTriggerTiming
    {
        None,
        /// <summary>
        /// 攻击敌人
        /// </summary>
        Attack,
        /// <summary>
        /// 暴击敌人
        /// </summary>
        Critical,
        /// <summary>
        /// 伤害敌人
        /// </summary>
        Damage,
        /// <summary>
        /// 格挡敌人
        /// </summary>
        Block,
        /// <summary>
        /// 被技能影响
        /// </summary>
        Cast,
        /// <summary>
        /// 被束缚
        /// </summary>
        Root,
        /// <summary>
        /// 被击倒
        /// </summary>
        ForceStun,
        /// <summary>
        /// 被束缚或被击倒
        /// </summary>
        RootOrForceStun,
        /// <summary>
        /// 被强制位移
        /// </summary>
        ForceMove,
        /// <summary>
        /// 自己击杀怪物
        /// </summary>
        SelfKillMonster,
        /// <summary>
        /// 子物体击杀怪物
        /// </summary>
        ChildKillMonster,
        /// <summary>
        /// Covers both SelfKillMonster and ChildKillMonster.
        /// </summary>
        SelfOrChildKillMonster,
        OnHit,
        OnHitted,
        OnKill,
        OnTargetKilled,
        OnDamaged,
        OnCritical,
        OnEvaded,
        OnDefended,
        OnTargetEvaded,
        OnTargetDefended,
        OnHealed,
        OnProvideHeal,
        Trigger,
        /// <summary>
        /// The size of the trigger tables: every timing above is below it.
        /// </summary>
        PassiveSkillTriggerTiming_Max,
        /// <summary>
        /// 触发类型数目
        /// </summary>
        Count,
    }

    /// <summary>
    /// Blue, Red and White are single bits (1, 2, 4), so they can be OR-ed, e.g. Blue | Red is 3;
    /// Black is 0, no bit set.
    /// </summary>
    public enum EffectCampType
    {
        Black = 0,
        Blue = 1,
        Red = 2,
        White = 4,
        Neutral = 8
    }

    /// <summary>
    /// Named sources use 1 to 10; Max is 0x1F, that is 31, the largest value five bits can hold.
    /// </summary>
    public enum PassiveCreateSource
    {
        Unknow = 1,
        Equipment = 2,       //装备被动
        Professional = 3,    //职业被动
        Spell = 4,           //符文被动
        PetOwn = 5,          //宠物被动
        Effect = 6,          //效果被动
        Element = 7,        //元素附加被动
        Stage = 8,           //副本
        EquipEnhance = 9,   //装备被动强化
        ElementStrengthen = 10,   //强化节点强化
        Max = 0x1F,
    }

    public enum PassiveDispatcherType
    {
        Trigger,
        Reset,
        /// <summary>
        /// UISpellCastListener waits for it; nothing dispatches it yet. Next free number.
        /// </summary>
        Create,
    }

    /// <summary>
    /// A struct, so OnPassiveSkillEvent receives a copy; changes made by a listener are not seen by
    /// the sender.
    /// </summary>
    public struct PassiveSkillEvent
    {
        public int ID;
        public ISkillCaster Caster;
        public PassiveCreateSource CreatSource;
        public PassiveDispatcherType Type;
    }
}
