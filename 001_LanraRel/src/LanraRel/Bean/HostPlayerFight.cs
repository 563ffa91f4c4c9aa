/*
 * Holds one fight's statistics as 23 numeric fields, 20 long and 3 int, and moves them through an
 * OctetsStream with the same tag-byte format as the other beans. The k-th field in declaration
 * order gets wire id k, so tag bytes run from 4 for MaxHealthPoint to 92 for stageId in steps of
 * 4. Every tag uses kind 0, whether the value is long or int. marshal writes only nonzero fields
 * and a closing 0, while unmarshal accepts tags in any order, stops at id 0 and skips unknown ids.
 * A new field must not take id 62, which pIndex uses.
 */
using Unique;

namespace LanraRel.Bean
{
    /** 记录玩家一次PVE的主角最高数据 */
    public class HostPlayerFight : IBean
    {
        /// <summary>
        /// Wire id 62, tag byte 248; reset and assign do not touch it.
        /// </summary>
        public int pIndex;
        public const int BEAN_TYPE = 462;
        /// <summary>
        /// Wire id 1, tag byte 4; written only when nonzero.
        /// </summary>
        public long MaxHealthPoint;/** 最高生命值 */
        /// <summary>
        /// Wire id 2, tag 8; a value of 0 is not sent, and because init clears nothing, a missing
        /// tag leaves the receiver's previous value.
        /// </summary>
        public long MinHealthPoint;/** 最低生命值 */
        /// <summary>
        /// Wire id 3, tag 12.
        /// </summary>
        public long MaxDamageBonus;/** 最大额外伤害 */
        /// <summary>
        /// Wire id 4, tag 16.
        /// </summary>
        public long MaxTotalDamageBonus;/** 最大总额外伤害 */
        /// <summary>
        /// Wire id 5, tag 20.
        /// </summary>
        public long MaxCriticalHitChance;/** 最大暴击概率 */
        /// <summary>
        /// Wire id 6, tag 24.
        /// </summary>
        public long MaxCriticalHitDamage;/** 最大暴击伤害 */
        /// <summary>
        /// Wire id 7, tag 28.
        /// </summary>
        public long MaxBlockChance;/** 最大格挡概率 */
        /// <summary>
        /// Wire id 8, tag 32.
        /// </summary>
        public long MaxBlockDamage;/** 最大格挡量 */
        /// <summary>
        /// Wire id 9, tag 36.
        /// </summary>
        public long SkillCastCount;/** 技能最大连击次数 */
        /// <summary>
        /// Wire id 10, tag 40.
        /// </summary>
        public long PassiveSkillCastCount;/** 最大被动技能触发次数 */
        /// <summary>
        /// Wire id 11, tag 44.
        /// </summary>
        public long MaxAttackPoint;/** 最大战力 */
        /// <summary>
        /// Wire id 12, tag 48; an int field, yet sent with the same kind 0 as the longs.
        /// </summary>
        public int MaxSkillRate;/** 最大技能触发概率修正 */
        /// <summary>
        /// Wire id 13, tag 52; int.
        /// </summary>
        public int MaxSkillAdditional;/** 最大技能触发附加伤害修正 */
        /// <summary>
        /// Wire id 14, tag 56.
        /// </summary>
        public long MaxAttack;/** 最大总攻击力 */
        /// <summary>
        /// Wire id 15, tag 60.
        /// </summary>
        public long AttackDamageCount;/** 攻击伤害统计 */
        /// <summary>
        /// Wire id 16, tag 64.
        /// </summary>
        public long CriticalCount;/** 暴击统计 */
        /// <summary>
        /// Wire id 17, tag 68.
        /// </summary>
        public long TotalAttackDamage;/** 总伤害统计 */
        /// <summary>
        /// Wire id 18, tag 72.
        /// </summary>
        public long MaxAttackDamage;/** 最大伤害统计 */
        /// <summary>
        /// Wire id 19, tag 76.
        /// </summary>
        public long DamageCount;/** 受到伤害统计 */
        /// <summary>
        /// Wire id 20, tag 80.
        /// </summary>
        public long BlockCount;/** 格挡伤害统计 */
        /// <summary>
        /// Wire id 21, tag 84.
        /// </summary>
        public long TotalDamage;
        /// <summary>
        /// Wire id 22, tag 88.
        /// </summary>
        public long MaxDamage;
        /// <summary>
        /// Wire id 23, tag 92; int, the last field id in use.
        /// </summary>
        public int stageId;/** 玩家离开时的副本 */

        /// <summary>
        /// Stores all 23 values in declaration order; most parameters are long, so a positional
        /// call with two arguments swapped still compiles.
        /// </summary>
        public HostPlayerFight(long MaxHealthPoint, long MinHealthPoint, long MaxDamageBonus, long MaxTotalDamageBonus, long MaxCriticalHitChance, long MaxCriticalHitDamage, long MaxBlockChance, long MaxBlockDamage, long SkillCastCount, long PassiveSkillCastCount, long MaxAttackPoint, int MaxSkillRate, int MaxSkillAdditional, long MaxAttack, long AttackDamageCount, long CriticalCount, long TotalAttackDamage, long MaxAttackDamage, long DamageCount, long BlockCount, long TotalDamage, long MaxDamage, int stageId)
        {
            this.MaxHealthPoint = MaxHealthPoint;
            this.MinHealthPoint = MinHealthPoint;
            this.MaxDamageBonus = MaxDamageBonus;
            this.MaxTotalDamageBonus = MaxTotalDamageBonus;
            this.MaxCriticalHitChance = MaxCriticalHitChance;
            this.MaxCriticalHitDamage = MaxCriticalHitDamage;
            this.MaxBlockChance = MaxBlockChance;
            this.MaxBlockDamage = MaxBlockDamage;
            this.SkillCastCount = SkillCastCount;
            this.PassiveSkillCastCount = PassiveSkillCastCount;
            this.MaxAttackPoint = MaxAttackPoint;
            this.MaxSkillRate = MaxSkillRate;
            this.MaxSkillAdditional = MaxSkillAdditional;
            this.MaxAttack = MaxAttack;
            this.AttackDamageCount = AttackDamageCount;
            this.CriticalCount = CriticalCount;
            this.TotalAttackDamage = TotalAttackDamage;
            this.MaxAttackDamage = MaxAttackDamage;
            this.DamageCount = DamageCount;
            this.BlockCount = BlockCount;
            this.TotalDamage = TotalDamage;
            this.MaxDamage = MaxDamage;
            this.stageId = stageId;
        }

        /// <summary>
        /// All fields start at 0, so marshal writes just the terminating 0 byte for a new object.
        /// </summary>
        public HostPlayerFight()
        {
        }

        /// <summary>
        /// Zeros all 23 statistics; pIndex keeps its value.
        /// </summary>
        public void reset()
        {
            MaxHealthPoint = 0;
            MinHealthPoint = 0;
            MaxDamageBonus = 0;
            MaxTotalDamageBonus = 0;
            MaxCriticalHitChance = 0;
            MaxCriticalHitDamage = 0;
            MaxBlockChance = 0;
            MaxBlockDamage = 0;
            SkillCastCount = 0;
            PassiveSkillCastCount = 0;
            MaxAttackPoint = 0;
            MaxSkillRate = 0;
            MaxSkillAdditional = 0;
            MaxAttack = 0;
            AttackDamageCount = 0;
            CriticalCount = 0;
            TotalAttackDamage = 0;
            MaxAttackDamage = 0;
            DamageCount = 0;
            BlockCount = 0;
            TotalDamage = 0;
            MaxDamage = 0;
            stageId = 0;
        }

        /// <summary>
        /// Copies the 23 statistics from b field by field; pIndex stays as it was.
        /// </summary>
        public void assign(ref HostPlayerFight b)
        {
            this.MaxHealthPoint = b.MaxHealthPoint;
            this.MinHealthPoint = b.MinHealthPoint;
            this.MaxDamageBonus = b.MaxDamageBonus;
            this.MaxTotalDamageBonus = b.MaxTotalDamageBonus;
            this.MaxCriticalHitChance = b.MaxCriticalHitChance;
            this.MaxCriticalHitDamage = b.MaxCriticalHitDamage;
            this.MaxBlockChance = b.MaxBlockChance;
            this.MaxBlockDamage = b.MaxBlockDamage;
            this.SkillCastCount = b.SkillCastCount;
            this.PassiveSkillCastCount = b.PassiveSkillCastCount;
            this.MaxAttackPoint = b.MaxAttackPoint;
            this.MaxSkillRate = b.MaxSkillRate;
            this.MaxSkillAdditional = b.MaxSkillAdditional;
            this.MaxAttack = b.MaxAttack;
            this.AttackDamageCount = b.AttackDamageCount;
            this.CriticalCount = b.CriticalCount;
            this.TotalAttackDamage = b.TotalAttackDamage;
            this.MaxAttackDamage = b.MaxAttackDamage;
            this.DamageCount = b.DamageCount;
            this.BlockCount = b.BlockCount;
            this.TotalDamage = b.TotalDamage;
            this.MaxDamage = b.MaxDamage;
            this.stageId = b.stageId;
        }

        /** 返回协议类型 可能是int long string byte ISerializable等类型,非封包类型*/
        public int Type()
        {
            return BEAN_TYPE;
        }

        /** 返回协议引用的原始类型 ，在实现协议类时可直接返回0 int long string byte ISerializable*/
        public int reType()
        {
            return 0;
        }
        /* 可预分配的空间大小 */

        public int initSize()
        {
            return 64;
        }

        public int getPIndex()
        {
            return pIndex;
        }

        public void setPIndex(int pIndex)
        {
            this.pIndex = pIndex;
        }

        /* 最大接收数据 */
        public int maxSize()
        {
            return 256;
        }

        /// <summary>
        /// Does nothing, so unmarshal does not clear fields before decoding.
        /// </summary>
        public void init()
        {
        }

        public static HostPlayerFight create()
        {
            HostPlayerFight ret = new HostPlayerFight();
            return ret;
        }

        /// <summary>
        /// Example: MaxHealthPoint 1000 and stageId 7, with the rest 0, writes 4, the encoding of
        /// 1000, 92, the encoding of 7, then 0.
        /// </summary>
        public OctetsStream marshal(OctetsStream s)
        {

            if (MaxHealthPoint != 0)
            { /* Protocol type.b.variable */
                s.marshal1(4).marshal(MaxHealthPoint);
            }
            if (MinHealthPoint != 0)
            { /* Protocol type.b.variable */
                s.marshal1(8).marshal(MinHealthPoint);
            }
            if (MaxDamageBonus != 0)
            { /* Protocol type.b.variable */
                s.marshal1(12).marshal(MaxDamageBonus);
            }
            if (MaxTotalDamageBonus != 0)
            { /* Protocol type.b.variable */
                s.marshal1(16).marshal(MaxTotalDamageBonus);
            }
            if (MaxCriticalHitChance != 0)
            { /* Protocol type.b.variable */
                s.marshal1(20).marshal(MaxCriticalHitChance);
            }
            if (MaxCriticalHitDamage != 0)
            { /* Protocol type.b.variable */
                s.marshal1(24).marshal(MaxCriticalHitDamage);
            }
            if (MaxBlockChance != 0)
            { /* Protocol type.b.variable */
                s.marshal1(28).marshal(MaxBlockChance);
            }
            if (MaxBlockDamage != 0)
            { /* Protocol type.b.variable */
                s.marshal1(32).marshal(MaxBlockDamage);
            }
            if (SkillCastCount != 0)
            { /* Protocol type.b.variable */
                s.marshal1(36).marshal(SkillCastCount);
            }
            if (PassiveSkillCastCount != 0)
            { /* Protocol type.b.variable */
                s.marshal1(40).marshal(PassiveSkillCastCount);
            }
            if (MaxAttackPoint != 0)
            { /* Protocol type.b.variable */
                s.marshal1(44).marshal(MaxAttackPoint);
            }
            if (MaxSkillRate != 0)
            { /* Protocol type.b.variable */
                s.marshal1(48).marshal(MaxSkillRate);
            }
            if (MaxSkillAdditional != 0)
            { /* Protocol type.b.variable */
                s.marshal1(52).marshal(MaxSkillAdditional);
            }
            if (MaxAttack != 0)
            { /* Protocol type.b.variable */
                s.marshal1(56).marshal(MaxAttack);
            }
            if (AttackDamageCount != 0)
            { /* Protocol type.b.variable */
                s.marshal1(60).marshal(AttackDamageCount);
            }
            if (CriticalCount != 0)
            { /* Protocol type.b.variable */
                s.marshal1(64).marshal(CriticalCount);
            }
            if (TotalAttackDamage != 0)
            { /* Protocol type.b.variable */
                s.marshal1(68).marshal(TotalAttackDamage);
            }
            if (MaxAttackDamage != 0)
            { /* Protocol type.b.variable */
                s.marshal1(72).marshal(MaxAttackDamage);
            }
            if (DamageCount != 0)
            { /* Protocol type.b.variable */
                s.marshal1(76).marshal(DamageCount);
            }
            if (BlockCount != 0)
            { /* Protocol type.b.variable */
                s.marshal1(80).marshal(BlockCount);
            }
            if (TotalDamage != 0)
            { /* Protocol type.b.variable */
                s.marshal1(84).marshal(TotalDamage);
            }
            if (MaxDamage != 0)
            { /* Protocol type.b.variable */
                s.marshal1(88).marshal(MaxDamage);
            }
            if (stageId != 0)
            { /* Protocol type.b.variable */
                s.marshal1(92).marshal(stageId);
            }
            // pIndex goes out after the statistics as id 62.
            if (pIndex != 0)
            {
                s.marshal1(248).marshal(pIndex);// 属性
            }
            return s.marshal1(0);
        }

        /// <summary>
        /// Decodes until id 0. Tag 92 gives 92 &amp; 3 = 0 and 92 &gt;&gt; 2 = 23, read as an int
        /// into stageId; ids 12 and 13 are also read as int, and the other ids from 1 to 22 as
        /// long.
        /// </summary>
        public OctetsStream unmarshal(OctetsStream s)
        {
            init();
            while (true)
            {
                int first = s.unmarshalUInt1();
                int sk = first & 3;
                int _id = first >> 2;
                switch (_id)
                {
                    case 0: return s;
                    case 1:
                        MaxHealthPoint = s.unmarshalLong(sk);
                        break;
                    case 2:
                        MinHealthPoint = s.unmarshalLong(sk);
                        break;
                    case 3:
                        MaxDamageBonus = s.unmarshalLong(sk);
                        break;
                    case 4:
                        MaxTotalDamageBonus = s.unmarshalLong(sk);
                        break;
                    case 5:
                        MaxCriticalHitChance = s.unmarshalLong(sk);
                        break;
                    case 6:
                        MaxCriticalHitDamage = s.unmarshalLong(sk);
                        break;
                    case 7:
                        MaxBlockChance = s.unmarshalLong(sk);
                        break;
                    case 8:
                        MaxBlockDamage = s.unmarshalLong(sk);
                        break;
                    case 9:
                        SkillCastCount = s.unmarshalLong(sk);
                        break;
                    case 10:
                        PassiveSkillCastCount = s.unmarshalLong(sk);
                        break;
                    case 11:
                        MaxAttackPoint = s.unmarshalLong(sk);
                        break;
                    case 12:
                        MaxSkillRate = s.unmarshalInt(sk);
                        break;
                    case 13:
                        MaxSkillAdditional = s.unmarshalInt(sk);
                        break;
                    case 14:
                        MaxAttack = s.unmarshalLong(sk);
                        break;
                    case 15:
                        AttackDamageCount = s.unmarshalLong(sk);
                        break;
                    case 16:
                        CriticalCount = s.unmarshalLong(sk);
                        break;
                    case 17:
                        TotalAttackDamage = s.unmarshalLong(sk);
                        break;
                    case 18:
                        MaxAttackDamage = s.unmarshalLong(sk);
                        break;
                    case 19:
                        DamageCount = s.unmarshalLong(sk);
                        break;
                    case 20:
                        BlockCount = s.unmarshalLong(sk);
                        break;
                    case 21:
                        TotalDamage = s.unmarshalLong(sk);
                        break;
                    case 22:
                        MaxDamage = s.unmarshalLong(sk);
                        break;
                    case 23:
                        stageId = s.unmarshalInt(sk);
                        break;
                    case 62:
                        pIndex = s.unmarshalInt(sk);
                        break;
                    default:
                        // Unknown ids are skipped by kind so later tags still decode.
                        s.unmarshalSkipVar(sk);
                        break;
                }
            }
        }
        // codegen end
    }
}
