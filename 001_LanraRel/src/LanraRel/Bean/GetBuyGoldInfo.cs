/*
 * Request carrying a version number and pIndex. version is written as field 10 (tag byte 40 = 10
 * << 2, type 0) and pIndex as field 62, and a zero byte ends the record. unmarshal reads tags
 * until that zero and skips ids it has no case for.
 */
using System;
using LanraRel.Bean;
namespace LanraRel.Bean
{
    public class GetBuyGoldInfo : IBean
    {
        public const int BEAN_TYPE = 207;

        public int pIndex;

        /// <summary>
        /// 版本号 版本号不一致，重刷
        /// </summary>
        public int version;

        public GetBuyGoldInfo(int version)
        {
            this.version = version;

        }
        public GetBuyGoldInfo()
        {
        }

        /// <summary>
        /// Clears version only; pIndex keeps its value.
        /// </summary>
        public void reset()
        {
            version = 0;

        }

        public void assign(ref GetBuyGoldInfo b)
        {
            version = b.version;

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
        public static GetBuyGoldInfo create()
        {
            GetBuyGoldInfo t = new GetBuyGoldInfo();

            return t;
        }
        public OctetsStream marshal(OctetsStream os)
        {

            // A version of 0 is not sent, so the receiver sees no version field at all.
            if (version != 0) { os.marshal1(40).marshal(version); }

            if (pIndex != 0) { os.marshal1(248).marshal(pIndex); }

            return os.marshal1(0);
        }
        public OctetsStream unmarshal(OctetsStream os)
        {

            // init is empty, so a version the object already holds is kept when the stream has
            // none.
            init();

            while (true)
            {

                int k = os.unmarshalUInt1();

                int t = k & 3;

                switch (k >> 2)
                {

                    case 0: return os;


                    case 10: version = os.unmarshalInt(t); break;


                    case 62: pIndex = os.unmarshalInt(t); break;


                    default: os.unmarshalSkipVar(t); break;

                }

            }

        }
    }

}
