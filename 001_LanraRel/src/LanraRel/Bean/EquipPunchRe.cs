/*
 * Carries one integer result, ret, as field 1 (tag 4) when nonzero, pIndex as field 62 (tag 248)
 * when nonzero, then a closing zero byte. unmarshal reads tags until that zero and skips ids it
 * does not know. A zero ret is not written, so a fresh instance decodes it as 0.
 */
using System;
using LanraRel.Bean;
namespace LanraRel.Bean
{
    public class EquipPunchRe : IBean
    {
        public const int BEAN_TYPE = 189;
        public int pIndex;
        public int ret;
        public EquipPunchRe(int ret) 
        {
            this.ret = ret;
        }

        public EquipPunchRe()
        {
        }


        /// <summary>
        /// Clears ret only; pIndex keeps its value.
        /// </summary>
        public void reset()
        {
            ret = 0;
        }


        public void assign(ref EquipPunchRe b)
        {
            ret = b.ret;
        }


        public int Type()
        {
            return EquipPunchRe.BEAN_TYPE;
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

        public static EquipPunchRe create()
        {
            EquipPunchRe o = new EquipPunchRe();
            return o;
        }


        public OctetsStream marshal(OctetsStream s)
        {
            if(ret != 0) s.marshal1(4).marshal(ret);
            if (pIndex != 0) s.marshal1(248).marshal(pIndex);
            // unmarshal returns when it reaches this zero byte.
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
                // Matches the pIndex tag 248 that marshal writes.
                case 62:pIndex = s.unmarshalInt(t);break;
                default: s.unmarshalSkipVar(t);break;
                }
            }
        }

    }
}
