/*
 * Carries one integer result, ret, as field 1 (tag 4) when nonzero, pIndex as field 62 (tag 248)
 * when nonzero, and a closing zero byte. unmarshal reads tags until that zero. Because zero values
 * are not written, a decoded ret of 0 on a fresh instance means the field was absent.
 */
using System;
using LanraRel.Bean;
namespace LanraRel.Bean
{
    public class EquipNewEnchantRe : IBean
    {
        public const int BEAN_TYPE = 144;
        public int pIndex;
        public int ret;
        public EquipNewEnchantRe(int ret) 
        {
            this.ret = ret;
        }

        public EquipNewEnchantRe()
        {
        }


        /// <summary>
        /// Clears ret but leaves pIndex as it is.
        /// </summary>
        public void reset()
        {
            ret = 0;
        }


        public void assign(ref EquipNewEnchantRe b)
        {
            ret = b.ret;
        }


        public int Type()
        {
            return EquipNewEnchantRe.BEAN_TYPE;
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

        public static EquipNewEnchantRe create()
        {
            EquipNewEnchantRe o = new EquipNewEnchantRe();
            return o;
        }


        public OctetsStream marshal(OctetsStream s)
        {
            if(ret != 0) s.marshal1(4).marshal(ret);
            if (pIndex != 0) s.marshal1(248).marshal(pIndex);
            // The zero byte ends the record, and unmarshal returns when it reads it.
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
                    ret = s.unmarshalInt(t);
                    break;
                case 62:pIndex = s.unmarshalInt(t);break;
                default: s.unmarshalSkipVar(t);break;
                }
            }
        }

    }
}
