/*
 * Holds a merge record: a position, an equipped flag, a list of consumed item numbers (foods) and
 * a dust cost, encoded with the same tagged scheme as the other records here. marshal writes the
 * nonzero scalars and a nonempty foods list, then pIndex if set, then a closing zero byte.
 * unmarshal first gives foods a new empty list through init, then reads tags until that zero.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using LanraRel.Bean;
namespace LanraRel.Bean
{
    public class EquipMerge : IBean
    {
        public const int BEAN_TYPE = 131;
        public int pIndex;
        /// <summary> 装备位置 </summary>
        public int pos;

        /// <summary> 是否被装备穿上0： 没有穿上，1：穿上 </summary>
        public int isEquiped;

        /// <summary> 消耗的装备列表 </summary>
        public List<int> foods;

        /// <summary> 消耗的碎片 </summary>
        public long costDust;

        /// <summary>
        /// foods is copied into a new list, so the caller's collection is not shared; null gives an
        /// empty list.
        /// </summary>
        public EquipMerge(int pos, int isEquiped, ICollection<int> foods, long costDust) 
        {
            this.pos = pos;
            this.isEquiped = isEquiped;
            this.foods = new List<int>();
            if(foods != null) this.foods.AddRange(foods);
            this.costDust = costDust;
        }

        public EquipMerge()
        {
            foods = new List<int>();
        }


        public void reset()
        {
            pos = 0;
            isEquiped = 0;
            foods.Clear();
            costDust = 0;
        }


        /// <summary>
        /// Clears and refills the existing foods list from b; a null list on b leaves it empty.
        /// pIndex is not copied.
        /// </summary>
        public void assign(ref EquipMerge b)
        {
            pos = b.pos;
            isEquiped = b.isEquiped;
            foods.Clear();
            if(b.foods != null) this.foods.AddRange(b.foods);
            costDust = b.costDust;
        }


        public int Type()
        {
            return EquipMerge.BEAN_TYPE;
        }

        public int reType()
        {
            return 0;
        }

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


        public int maxSize()
        {
            return 256;
        }


        public void init()
        {
            foods = new List<int>();
        }

        public static EquipMerge create()
        {
            EquipMerge o = new EquipMerge();
            return o;
        }


        public OctetsStream marshal(OctetsStream s)
        {
            if(pos != 0) s.marshal1(4).marshal(pos);
            if(isEquiped != 0) s.marshal1(8).marshal(isEquiped);
            if(foods != null && foods.Count > 0)
            {
                // 3840 is 15 << 8: tag 15 (field 3, kind 3) followed by sub-tag 0 for integer
                // elements, which is what case 3 of unmarshal expects.
                s.marshal2(3840).marshalUInt(foods.Count);
                for(int i = 0; i < foods.Count; ++i) s.marshal(foods[i]);
            }
            // costDust is field 4, so its tag is 4 << 2 = 16.
            if(costDust != 0) s.marshal1(16).marshal(costDust);
            if (pIndex != 0) s.marshal1(248).marshal(pIndex);
            return s.marshal1(0);
        }

        public OctetsStream unmarshal(OctetsStream s)
        {
            init();
            for(;;)
            {
                int v = s.unmarshalUInt1();
                int t = v & 3;
                switch(v >> 2)
                {
                case 0: return s;
                case 1:
                    pos = s.unmarshalInt(t);
                    break;
                case 2:
                    isEquiped = s.unmarshalInt(t);
                    break;
                case 3:
                    foods.Clear();
                    // A foods field with any kind other than 3 is skipped, and foods stays empty.
                    if(t != 3){ s.unmarshalSkipVar(t); break;}
                    t = s.unmarshalUInt1();
                    if((t >> 3) != 0){ s.unmarshalSkipVarSub(t); break;}
                    t &= 7;
                    int foods_s = s.unmarshalUInt();
                    // The cap limits only pre-allocation; all foods_s elements are still read.
                    foods.Capacity = foods_s < 65536 ? foods_s : 65536;
                    for(;foods_s > 0;--foods_s) foods.Add(s.unmarshalIntKV(t));
                    break;
                case 4:
                    costDust = s.unmarshalLong(t);
                    break;
                case 62:pIndex = s.unmarshalInt(t);break;
                // Skips unknown ids by kind, so extra fields from a sender do not stop decoding.
                default: s.unmarshalSkipVar(t);break;
                }
            }
        }

    }
}
