/*
 * Holds two integers, isEquiped and pos. Unlike EquipMerge, this record sends isEquiped as field 1
 * (tag 4) and pos as field 2 (tag 8). pIndex follows under field 62, then a closing zero byte.
 * marshal writes only nonzero values, and unmarshal reads tags until the zero, skipping unknown
 * ids.
 */
using System;
using LanraRel.Bean;
namespace LanraRel.Bean
{
    public class EquipPunch : IBean
    {
        public const int BEAN_TYPE = 190;
        public int pIndex;
        /// <summary> 是否被装备穿上0： 没有穿上，1：穿上 </summary>
        public int isEquiped;

        /// <summary> 装备位置 </summary>
        public int pos;

        public EquipPunch(int isEquiped, int pos) 
        {
            this.isEquiped = isEquiped;
            this.pos = pos;
        }

        public EquipPunch()
        {
        }


        /// <summary>
        /// Clears both fields; pIndex is not reset.
        /// </summary>
        public void reset()
        {
            isEquiped = 0;
            pos = 0;
        }


        public void assign(ref EquipPunch b)
        {
            isEquiped = b.isEquiped;
            pos = b.pos;
        }


        public int Type()
        {
            return EquipPunch.BEAN_TYPE;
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
        }

        public static EquipPunch create()
        {
            EquipPunch o = new EquipPunch();
            return o;
        }


        public OctetsStream marshal(OctetsStream s)
        {
            // Field 1 here is isEquiped and field 2 is pos, matching cases 1 and 2 of unmarshal.
            if(isEquiped != 0) s.marshal1(4).marshal(isEquiped);
            if(pos != 0) s.marshal1(8).marshal(pos);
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
                // Example: tag 8 gives id 2, which sets pos.
                switch(v >> 2)
                {
                case 0: return s;
                case 1:
                    isEquiped = s.unmarshalInt(t);
                    break;
                case 2:
                    pos = s.unmarshalInt(t);
                    break;
                case 62:pIndex = s.unmarshalInt(t);break;
                // Unknown ids are skipped according to their kind.
                default: s.unmarshalSkipVar(t);break;
                }
            }
        }

    }
}
