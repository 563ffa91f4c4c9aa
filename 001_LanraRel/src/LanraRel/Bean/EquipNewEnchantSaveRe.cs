/*
 * Carries two integers, ret and isSave, as fields 1 and 2 (tags 4 and 8), plus pIndex as field 62
 * (tag 248), with a closing zero byte. marshal writes only nonzero values. unmarshal reads tags
 * until that zero and skips ids it does not know, so a field that was not sent keeps the value it
 * already held.
 */
using System;
using LanraRel.Bean;
namespace LanraRel.Bean
{
    public class EquipNewEnchantSaveRe : IBean
    {
        public const int BEAN_TYPE = 146;
        public int pIndex;
        /// <summary> 是否成功 </summary>
        public int ret;

        /// <summary> 是否保存 </summary>
        public int isSave;

        public EquipNewEnchantSaveRe(int ret, int isSave) 
        {
            this.ret = ret;
            this.isSave = isSave;
        }

        public EquipNewEnchantSaveRe()
        {
        }


        /// <summary>
        /// Zeroes ret and isSave; pIndex is kept.
        /// </summary>
        public void reset()
        {
            ret = 0;
            isSave = 0;
        }


        public void assign(ref EquipNewEnchantSaveRe b)
        {
            ret = b.ret;
            isSave = b.isSave;
        }


        public int Type()
        {
            return EquipNewEnchantSaveRe.BEAN_TYPE;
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

        public static EquipNewEnchantSaveRe create()
        {
            EquipNewEnchantSaveRe o = new EquipNewEnchantSaveRe();
            return o;
        }


        /// <summary>
        /// If both ret and isSave are zero and pIndex is unset, the whole record is the single zero
        /// byte.
        /// </summary>
        public OctetsStream marshal(OctetsStream s)
        {
            if(ret != 0) s.marshal1(4).marshal(ret);
            if(isSave != 0) s.marshal1(8).marshal(isSave);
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
                // Example: tag 8 gives id 2 with kind 0, which sets isSave.
                switch(v >> 2)
                {
                case 0: return s;
                case 1:
                    ret = s.unmarshalInt(t);
                    break;
                case 2:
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
