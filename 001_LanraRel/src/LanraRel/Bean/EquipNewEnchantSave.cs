/*
 * Holds three integers (pos, isEquiped and isSave) sent as fields 1, 2 and 3 with tags 4, 8 and
 * 12, plus pIndex under field 62 and a closing zero byte. marshal omits zero values. unmarshal
 * reads tags until the zero, assigns the matching field and skips unknown ids. Fields absent from
 * the stream keep their earlier values, so a reused instance needs reset first to start from
 * zeros.
 */
using System;
using LanraRel.Bean;
namespace LanraRel.Bean
{
    public class EquipNewEnchantSave : IBean
    {
        public const int BEAN_TYPE = 145;
        public int pIndex;
        /// <summary> 装备生效的位置 </summary>
        public int pos;

        /// <summary> 位置装备是否生效 </summary>
        public int isEquiped;

        /// <summary> 是否替换 </summary>
        public int isSave;

        public EquipNewEnchantSave(int pos, int isEquiped, int isSave) 
        {
            this.pos = pos;
            this.isEquiped = isEquiped;
            this.isSave = isSave;
        }

        public EquipNewEnchantSave()
        {
        }


        public void reset()
        {
            pos = 0;
            isEquiped = 0;
            isSave = 0;
        }


        public void assign(ref EquipNewEnchantSave b)
        {
            pos = b.pos;
            isEquiped = b.isEquiped;
            isSave = b.isSave;
        }


        public int Type()
        {
            return EquipNewEnchantSave.BEAN_TYPE;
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

        public static EquipNewEnchantSave create()
        {
            EquipNewEnchantSave o = new EquipNewEnchantSave();
            return o;
        }


        /// <summary>
        /// Example: pos = 2 and isSave = 1 write tag 4, the value 2, tag 12, the value 1, then the
        /// closing 0; isEquiped = 0 is not written.
        /// </summary>
        public OctetsStream marshal(OctetsStream s)
        {
            if(pos != 0) s.marshal1(4).marshal(pos);
            if(isEquiped != 0) s.marshal1(8).marshal(isEquiped);
            if(isSave != 0) s.marshal1(12).marshal(isSave);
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
                // Field id is the tag shifted right two; tag 8 gives id 2 and sets isEquiped.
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
                    isSave = s.unmarshalInt(t);
                    break;
                case 62:pIndex = s.unmarshalInt(t);break;
                // Unknown ids are skipped according to their kind.
                default: s.unmarshalSkipVar(t);break;
                }
            }
        }

    }
}
