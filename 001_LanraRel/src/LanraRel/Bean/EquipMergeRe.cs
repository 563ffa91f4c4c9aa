/*
 * Carries one integer result, ret, in the tagged encoding. ret is written as tag 4 (field 1) when
 * nonzero, pIndex as tag 248, then a closing zero byte. A zero ret is sent as no field at all, so
 * a fresh instance decodes it as 0. unmarshal reads tags until the zero byte and skips ids it does
 * not know.
 */
using System;
using LanraRel.Bean;
namespace LanraRel.Bean
{
    public class EquipMergeRe : IBean
    {
        public const int BEAN_TYPE = 132;
        public int pIndex;
        public int ret;
        public EquipMergeRe(int ret) 
        {
            this.ret = ret;
        }

        public EquipMergeRe()
        {
        }


        /// <summary>
        /// Clears ret only; pIndex is kept.
        /// </summary>
        public void reset()
        {
            ret = 0;
        }


        public void assign(ref EquipMergeRe b)
        {
            ret = b.ret;
        }


        public int Type()
        {
            return EquipMergeRe.BEAN_TYPE;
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

        public static EquipMergeRe create()
        {
            EquipMergeRe o = new EquipMergeRe();
            return o;
        }


        public OctetsStream marshal(OctetsStream s)
        {
            if(ret != 0) s.marshal1(4).marshal(ret);
            if (pIndex != 0) s.marshal1(248).marshal(pIndex);
            // This zero byte is what ends the loop in unmarshal.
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
                // Matches tag 248, which marshal writes for pIndex.
                case 62:pIndex = s.unmarshalInt(t);break;
                default: s.unmarshalSkipVar(t);break;
                }
            }
        }

    }
}
