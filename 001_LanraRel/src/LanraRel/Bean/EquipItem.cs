/*
 * Holds one equipment item's state and converts it to and from an OctetsStream as a tagged record,
 * one field at a time. marshal writes only nonzero scalars and nonempty lists. Each field goes
 * behind a tag byte holding the field id shifted left by two, with a two-bit kind in the low bits.
 * A list adds a sub-tag, a count and its elements, and the record ends with a zero byte. unmarshal
 * reads tags until that zero, acting on the field id and skipping ids it does not know. The
 * constructors, reset, assign and init all keep the six lists non-null, so marshal and unmarshal
 * use them without checks.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using LanraRel.Bean;
namespace LanraRel.Bean
{
    public class EquipItem : IBean
    {
        /// <summary>
        /// Type code that Type() reports for this record.
        /// </summary>
        public const int BEAN_TYPE = 2147287043;
        /// <summary>
        /// Carried on the wire as field 62 (tag 248 = 62 &lt;&lt; 2) and written only when nonzero;
        /// reset and assign leave it unchanged.
        /// </summary>
        public int pIndex;
        /// <summary> 星级 </summary>
        public int star;

        /// <summary> 宝石孔 对应的宝石编号,0:没镶嵌（变体:只有2个宝石孔） </summary>
        public List<int> gemInfos;

        /// <summary> 经验 </summary>
        public long exp;

        /// <summary> 进阶星级 </summary>
        public int mergeLevel;

        /// <summary> 开孔数 </summary>
        public int hole;

        /// <summary> 横刀专用 进阶累计消耗内丹 </summary>
        public long foodExp;

        /// <summary> 随机属性阶数 </summary>
        public int randomStat;

        /// <summary> 随机属性 </summary>
        public List<RandomAttrValue> randomAttrs;

        /// <summary> 附魔id （变体:上古副装备附魔数量）</summary>
        public int enchantId;

        /// <summary> 上古副装备附魔列表 </summary>
        public List<int> randomSkills;

        /// <summary> 战力 </summary>
        public long combatPower;

        /// <summary> 弓箭和弓 被锁缺个附魔ID,必须保存附魔信息 -1：表示有次数可以保存不花钱；&gt;=0：花钱保存</summary>
        public int enchantNeedSave;

        /// <summary>
        /// 洗炼的属性
        /// </summary>
        public List<int> enchantStatkeys;

        /// <summary>
        /// 洗炼的附加属性值
        /// </summary>
        public List<int> enchantStatValues;


        /// <summary>
        /// Sent as list field 15; like the other lists it is never null after construction, init or
        /// unmarshal.
        /// </summary>
        public List<int> enchantStatAdds;

        /// <summary> 强化等级 </summary>
        public int itemLevel;

        /// <summary>
        /// Copies each given collection into a fresh list, so later changes to the caller's
        /// collections do not reach this item; a null collection yields an empty list.
        /// </summary>
        public EquipItem(int star, ICollection<int> gemInfos, long exp, int mergeLevel, int hole, long foodExp, int randomStat, ICollection<RandomAttrValue> randomAttrs, int enchantId, ICollection<int> randomSkills, long combatPower, int enchantNeedSave, ICollection<int> enchantStatkeys, ICollection<int> enchantStatValues, ICollection<int> enchantStatAdds, int itemLevel) 
        {
            this.star = star;
            this.gemInfos = new List<int>();
            if(gemInfos != null) this.gemInfos.AddRange(gemInfos);
            this.exp = exp;
            this.mergeLevel = mergeLevel;
            this.hole = hole;
            this.foodExp = foodExp;
            this.randomStat = randomStat;
            this.randomAttrs = new List<RandomAttrValue>();
            if(randomAttrs != null) this.randomAttrs.AddRange(randomAttrs);
            this.enchantId = enchantId;
            this.randomSkills = new List<int>();
            if(randomSkills != null) this.randomSkills.AddRange(randomSkills);
            this.combatPower = combatPower;
            this.enchantNeedSave = enchantNeedSave;
            this.enchantStatkeys = new List<int>();
            if(enchantStatkeys != null) this.enchantStatkeys.AddRange(enchantStatkeys);
            this.enchantStatValues = new List<int>();
            if(enchantStatValues != null) this.enchantStatValues.AddRange(enchantStatValues);
            this.enchantStatAdds = new List<int>();
            if(enchantStatAdds != null) this.enchantStatAdds.AddRange(enchantStatAdds);
            this.itemLevel = itemLevel;
        }

        /// <summary>
        /// Starts every list empty and every scalar at zero, which marshal encodes as nothing but
        /// the closing zero byte.
        /// </summary>
        public EquipItem()
        {
            gemInfos = new List<int>();
            randomAttrs = new List<RandomAttrValue>();
            randomSkills = new List<int>();
            enchantStatkeys = new List<int>();
            enchantStatValues = new List<int>();
            enchantStatAdds = new List<int>();
        }


        /// <summary>
        /// Zeroes every scalar and clears the lists in place, keeping the same list objects; pIndex
        /// is not touched. This matters before unmarshal onto a reused instance, because unmarshal
        /// replaces only the lists and leaves scalars that are absent from the stream at their old
        /// values.
        /// </summary>
        public void reset()
        {
            star = 0;
            gemInfos.Clear();
            exp = 0;
            mergeLevel = 0;
            hole = 0;
            foodExp = 0;
            randomStat = 0;
            randomAttrs.Clear();
            enchantId = 0;
            randomSkills.Clear();
            combatPower = 0;
            enchantNeedSave = 0;
            enchantStatkeys.Clear();
            enchantStatValues.Clear();
            enchantStatAdds.Clear();
            itemLevel = 0;
        }


        /// <summary>
        /// Clears this item's own lists and refills them from b, so the two items do not share list
        /// objects; a null list on b leaves the matching list empty. pIndex is not copied.
        /// </summary>
        public void assign(ref EquipItem b)
        {
            star = b.star;
            gemInfos.Clear();
            if(b.gemInfos != null) this.gemInfos.AddRange(b.gemInfos);
            exp = b.exp;
            mergeLevel = b.mergeLevel;
            hole = b.hole;
            foodExp = b.foodExp;
            randomStat = b.randomStat;
            randomAttrs.Clear();
            if(b.randomAttrs != null) this.randomAttrs.AddRange(b.randomAttrs);
            enchantId = b.enchantId;
            randomSkills.Clear();
            if(b.randomSkills != null) this.randomSkills.AddRange(b.randomSkills);
            combatPower = b.combatPower;
            enchantNeedSave = b.enchantNeedSave;
            enchantStatkeys.Clear();
            if(b.enchantStatkeys != null) this.enchantStatkeys.AddRange(b.enchantStatkeys);
            enchantStatValues.Clear();
            if(b.enchantStatValues != null) this.enchantStatValues.AddRange(b.enchantStatValues);
            enchantStatAdds.Clear();
            if(b.enchantStatAdds != null) this.enchantStatAdds.AddRange(b.enchantStatAdds);
            itemLevel = b.itemLevel;
        }


        public int Type()
        {
            return EquipItem.BEAN_TYPE;
        }

        public int reType()
        {
            return 0;
        }

        public int initSize()
        {
            return 16;
        }

        public int getPIndex()
        {
            return pIndex;
        }

        public void setPIndex(int pIndex)
        {
            this.pIndex = pIndex;
        }


        public int maxSize()
        {
            return 65536;
        }


        /// <summary>
        /// Replaces all six lists with new empty ones without touching scalars; unmarshal calls it
        /// first so a decoded item keeps no list entries from an earlier decode.
        /// </summary>
        public void init()
        {
            gemInfos = new List<int>();
            randomAttrs = new List<RandomAttrValue>();
            randomSkills = new List<int>();
            enchantStatkeys = new List<int>();
            enchantStatValues = new List<int>();
            enchantStatAdds = new List<int>();
        }

        public static EquipItem create()
        {
            EquipItem o = new EquipItem();
            return o;
        }


        /// <summary>
        /// Writes fields in ascending id order, leaving out zero scalars and empty lists. Example:
        /// with star = 5 and everything else zero, it writes tag 4 (field 1 &lt;&lt; 2, kind 0),
        /// the value 5, then the closing 0.
        /// </summary>
        public OctetsStream marshal(OctetsStream s)
        {
            if(star != 0) s.marshal1(4).marshal(star);
            // 2816 is 11 << 8: tag 11 is field 2 with kind 3, followed by sub-tag 0, whose low
            // three bits give the element kind. This is exactly what unmarshal case 2 reads back.
            if(gemInfos != null && gemInfos.Count > 0)
            {
                s.marshal2(2816).marshalUInt(gemInfos.Count);
                for(int i = 0; i < gemInfos.Count; ++i) s.marshal(gemInfos[i]);
            }
            if(exp != 0) s.marshal1(12).marshal(exp);
            if(mergeLevel != 0) s.marshal1(16).marshal(mergeLevel);
            if(hole != 0) s.marshal1(20).marshal(hole);
            if(foodExp != 0) s.marshal1(24).marshal(foodExp);
            if(randomStat != 0) s.marshal1(28).marshal(randomStat);
            if(randomAttrs != null && randomAttrs.Count > 0)
            {
                // 8962 is (35 << 8) | 2: tag 35 is field 8 with kind 3, and sub-tag 2 is the
                // element kind that unmarshal passes to unmarshalBeanKV for each RandomAttrValue.
                s.marshal2(8962).marshalUInt(randomAttrs.Count);
                for(int i = 0; i < randomAttrs.Count; ++i) s.marshal(randomAttrs[i]);
            }
            if(enchantId != 0) s.marshal1(36).marshal(enchantId);
            if(randomSkills != null && randomSkills.Count > 0)
            {
                // 11008, 14080, 15104 and 16128 follow the same pattern for fields 10, 13, 14 and
                // 15: tags 43, 55, 59 and 63, each with sub-tag 0.
                s.marshal2(11008).marshalUInt(randomSkills.Count);
                for(int i = 0; i < randomSkills.Count; ++i) s.marshal(randomSkills[i]);
            }
            if(combatPower != 0) s.marshal1(44).marshal(combatPower);
            if(enchantNeedSave != 0) s.marshal1(48).marshal(enchantNeedSave);
            if(enchantStatkeys != null && enchantStatkeys.Count > 0)
            {
                s.marshal2(14080).marshalUInt(enchantStatkeys.Count);
                for(int i = 0; i < enchantStatkeys.Count; ++i) s.marshal(enchantStatkeys[i]);
            }
            if(enchantStatValues != null && enchantStatValues.Count > 0)
            {
                s.marshal2(15104).marshalUInt(enchantStatValues.Count);
                for(int i = 0; i < enchantStatValues.Count; ++i) s.marshal(enchantStatValues[i]);
            }
            if(enchantStatAdds != null && enchantStatAdds.Count > 0)
            {
                s.marshal2(16128).marshalUInt(enchantStatAdds.Count);
                for(int i = 0; i < enchantStatAdds.Count; ++i) s.marshal(enchantStatAdds[i]);
            }
            if(itemLevel != 0) s.marshal1(64).marshal(itemLevel);
            // pIndex uses the high id 62 (tag 248), apart from the data fields 1 to 16.
            if (pIndex != 0) s.marshal1(248).marshal(pIndex);
            // The zero byte ends the record; unmarshal stops at field id 0, so this byte must come
            // last.
            return s.marshal1(0);
        }

        /// <summary>
        /// Decodes until the closing zero tag and returns the same stream, positioned after it.
        /// Fields may arrive in any order. A repeated scalar overwrites the earlier value, while a
        /// repeated list field is cleared and read again. Scalars missing from the stream keep
        /// whatever they held before the call.
        /// </summary>
        public OctetsStream unmarshal(OctetsStream s)
        {
            init();
            for(;;)
            {
                int v = s.unmarshalUInt1();
                // The low two bits give the value kind, which is passed to the readers; the
                // remaining bits give the field id. Example: tag 12 gives t = 0 and id 3, which
                // sets exp.
                int t = v & 3;
                switch(v >> 2)
                {
                case 0: return s;
                case 1:
                    star = s.unmarshalInt(t);
                    break;
                case 2:
                    gemInfos.Clear();
                    // A list field whose kind is not 3 is skipped whole and leaves the list empty.
                    if(t != 3){ s.unmarshalSkipVar(t); break;}
                    t = s.unmarshalUInt1();
                    // A sub-tag with any bit set above the low three is not accepted for this
                    // field; its contents are skipped and the list stays empty.
                    if((t >> 3) != 0){ s.unmarshalSkipVarSub(t); break;}
                    t &= 7;
                    int gemInfos_s = s.unmarshalUInt();
                    // The cap at 65536 bounds only the up-front allocation. A larger count still
                    // adds every element as the list grows.
                    gemInfos.Capacity = gemInfos_s < 65536 ? gemInfos_s : 65536;
                    // Each element is read with the element kind taken from the sub-tag; sub-tag 0
                    // gives t = 0.
                    for(;gemInfos_s > 0;--gemInfos_s) gemInfos.Add(s.unmarshalIntKV(t));
                    break;
                case 3:
                    exp = s.unmarshalLong(t);
                    break;
                case 4:
                    mergeLevel = s.unmarshalInt(t);
                    break;
                case 5:
                    hole = s.unmarshalInt(t);
                    break;
                case 6:
                    foodExp = s.unmarshalLong(t);
                    break;
                case 7:
                    randomStat = s.unmarshalInt(t);
                    break;
                case 8:
                    randomAttrs.Clear();
                    if(t != 3){ s.unmarshalSkipVar(t); break;}
                    t = s.unmarshalUInt1();
                    if((t >> 3) != 0){ s.unmarshalSkipVarSub(t); break;}
                    t &= 7;
                    int randomAttrs_s = s.unmarshalUInt();
                    randomAttrs.Capacity = randomAttrs_s < 65536 ? randomAttrs_s : 65536;
                    // Each attribute is decoded into a fresh object from RandomAttrValue.create(),
                    // so entries never share one instance.
                    for(;randomAttrs_s > 0;--randomAttrs_s) randomAttrs.Add(s.unmarshalBeanKV(RandomAttrValue.create(), t));
                    break;
                case 9:
                    enchantId = s.unmarshalInt(t);
                    break;
                case 10:
                    randomSkills.Clear();
                    if(t != 3){ s.unmarshalSkipVar(t); break;}
                    t = s.unmarshalUInt1();
                    if((t >> 3) != 0){ s.unmarshalSkipVarSub(t); break;}
                    t &= 7;
                    int randomSkills_s = s.unmarshalUInt();
                    randomSkills.Capacity = randomSkills_s < 65536 ? randomSkills_s : 65536;
                    for(;randomSkills_s > 0;--randomSkills_s) randomSkills.Add(s.unmarshalIntKV(t));
                    break;
                case 11:
                    combatPower = s.unmarshalLong(t);
                    break;
                case 12:
                    enchantNeedSave = s.unmarshalInt(t);
                    break;
                case 13:
                    enchantStatkeys.Clear();
                    if(t != 3){ s.unmarshalSkipVar(t); break;}
                    t = s.unmarshalUInt1();
                    if((t >> 3) != 0){ s.unmarshalSkipVarSub(t); break;}
                    t &= 7;
                    int enchantStatkeys_s = s.unmarshalUInt();
                    enchantStatkeys.Capacity = enchantStatkeys_s < 65536 ? enchantStatkeys_s : 65536;
                    for(;enchantStatkeys_s > 0;--enchantStatkeys_s) enchantStatkeys.Add(s.unmarshalIntKV(t));
                    break;
                case 14:
                    enchantStatValues.Clear();
                    if(t != 3){ s.unmarshalSkipVar(t); break;}
                    t = s.unmarshalUInt1();
                    if((t >> 3) != 0){ s.unmarshalSkipVarSub(t); break;}
                    t &= 7;
                    int enchantStatValues_s = s.unmarshalUInt();
                    enchantStatValues.Capacity = enchantStatValues_s < 65536 ? enchantStatValues_s : 65536;
                    for(;enchantStatValues_s > 0;--enchantStatValues_s) enchantStatValues.Add(s.unmarshalIntKV(t));
                    break;
                case 15:
                    enchantStatAdds.Clear();
                    if(t != 3){ s.unmarshalSkipVar(t); break;}
                    t = s.unmarshalUInt1();
                    if((t >> 3) != 0){ s.unmarshalSkipVarSub(t); break;}
                    t &= 7;
                    int enchantStatAdds_s = s.unmarshalUInt();
                    enchantStatAdds.Capacity = enchantStatAdds_s < 65536 ? enchantStatAdds_s : 65536;
                    for(;enchantStatAdds_s > 0;--enchantStatAdds_s) enchantStatAdds.Add(s.unmarshalIntKV(t));
                    break;
                case 16:
                    itemLevel = s.unmarshalInt(t);
                    break;
                // Matches the tag 248 that marshal writes for pIndex.
                case 62:pIndex = s.unmarshalInt(t);break;
                // Unknown ids are skipped according to their kind, so a record carrying fields
                // this class lacks still decodes.
                default: s.unmarshalSkipVar(t);break;
                }
            }
        }

    }
}
