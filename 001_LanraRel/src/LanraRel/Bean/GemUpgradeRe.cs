/*
 * Carries one result code plus pIndex and encodes it with the same tag scheme. ret is field 1 (tag
 * 4), pIndex is field 62 (tag 248), and a zero byte ends the record. unmarshal stops at that zero
 * and skips any other field id.
 */
using System;
using LanraRel.Bean;
namespace LanraRel.Bean
{
    public class GemUpgradeRe : IBean
    {
        public const int BEAN_TYPE = 121201;

        public int pIndex;

        /// <summary>
        /// 0：成功；1：失败
        /// </summary>
        public int ret;

        public GemUpgradeRe(int ret)
        {
            this.ret = ret;

        }
        public GemUpgradeRe()
        {
        }

        /// <summary>
        /// Clears ret only; pIndex keeps its value.
        /// </summary>
        public void reset()
        {
            ret = 0;

        }

        public void assign(ref GemUpgradeRe b)
        {
            ret = b.ret;

        }

        public int Type()
        {
            return BEAN_TYPE;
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
        public static GemUpgradeRe create()
        {
            GemUpgradeRe t = new GemUpgradeRe();

            return t;
        }
        public OctetsStream marshal(OctetsStream os)
        {

            // A ret of 0 is not written. The reader then keeps its own ret, which is 0 for a
            // freshly created object.
            if (ret != 0) { os.marshal1(4).marshal(ret); }

            if (pIndex != 0) { os.marshal1(248).marshal(pIndex); }

            return os.marshal1(0);
        }
        public OctetsStream unmarshal(OctetsStream os)
        {

            // init is empty here, so ret and pIndex are overwritten only when their tags appear.
            init();

            while (true)
            {

                int k = os.unmarshalUInt1();

                int t = k & 3;

                switch (k >> 2)
                {

                    case 0: return os;


                    case 1: ret = os.unmarshalInt(t); break;


                    case 62: pIndex = os.unmarshalInt(t); break;


                    default: os.unmarshalSkipVar(t); break;

                }

            }

        }
    }

}
