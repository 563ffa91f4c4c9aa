/*
 * Holds four integers (type, isFree, pos and isEquiped) and encodes them as fields 1 to 4 with
 * tags 4, 8, 12 and 16. pIndex follows under field 62, then a closing zero byte. There are no
 * lists, so init does nothing and unmarshal only assigns scalars. On a reused instance, any field
 * absent from the stream keeps its earlier value; reset clears all four fields but not pIndex.
 */
using System;
using LanraRel.Bean;
namespace LanraRel.Bean
{
    public class EquipNewEnchant : IBean
    {
        public const int BEAN_TYPE = 143;
        public int pIndex;
        /// <summary> 提升类型： 1 战力、2、臻品 </summary>
        public int type;

        /// <summary> 是否免费 </summary>
        public int isFree;

        /// <summary> 洗炼道具 </summary>
        public int pos;

        /// <summary> 是否被装备穿上0： 没有穿上，1：穿上 </summary>
        public int isEquiped;

        public EquipNewEnchant(int type, int isFree, int pos, int isEquiped) 
        {
            this.type = type;
            this.isFree = isFree;
            this.pos = pos;
            this.isEquiped = isEquiped;
        }

        public EquipNewEnchant()
        {
        }


        public void reset()
        {
            type = 0;
            isFree = 0;
            pos = 0;
            isEquiped = 0;
        }


        public void assign(ref EquipNewEnchant b)
        {
            type = b.type;
            isFree = b.isFree;
            pos = b.pos;
            isEquiped = b.isEquiped;
        }


        public int Type()
        {
            return EquipNewEnchant.BEAN_TYPE;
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

        public static EquipNewEnchant create()
        {
            EquipNewEnchant o = new EquipNewEnchant();
            return o;
        }


        public OctetsStream marshal(OctetsStream s)
        {
            // Zero values are omitted, so isFree = 0 sends no isFree field and a fresh reader
            // keeps it at 0.
            if(type != 0) s.marshal1(4).marshal(type);
            if(isFree != 0) s.marshal1(8).marshal(isFree);
            if(pos != 0) s.marshal1(12).marshal(pos);
            if(isEquiped != 0) s.marshal1(16).marshal(isEquiped);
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
                // Example: tag 12 gives field id 3 with kind 0, which sets pos.
                switch(v >> 2)
                {
                case 0: return s;
                case 1:
                    type = s.unmarshalInt(t);
                    break;
                case 2:
                    isFree = s.unmarshalInt(t);
                    break;
                case 3:
                    pos = s.unmarshalInt(t);
                    break;
                case 4:
                    isEquiped = s.unmarshalInt(t);
                    break;
                case 62:pIndex = s.unmarshalInt(t);break;
                // Ids this class does not know are skipped according to their kind.
                default: s.unmarshalSkipVar(t);break;
                }
            }
        }

    }
}
