/*
 * Request with no fields of its own. It encodes only pIndex (field 62, tag byte 248) when that is
 * nonzero, followed by the zero end byte, and decodes by reading tags until that zero.
 */
using System;
using LanraRel.Bean;
namespace LanraRel.Bean
{
    public class GetAdventureShopInfo : IBean
    {
        public const int BEAN_TYPE = 1305;

        public int pIndex;

        public GetAdventureShopInfo()
        {
        }

        /// <summary>
        /// Nothing to clear; pIndex is not touched.
        /// </summary>
        public void reset()
        {

        }

        public void assign(ref GetAdventureShopInfo b)
        {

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
            return 1024;
        }
        public void init()
        {
        }
        public static GetAdventureShopInfo create()
        {
            GetAdventureShopInfo t = new GetAdventureShopInfo();

            return t;
        }
        public OctetsStream marshal(OctetsStream os)
        {

            if (pIndex != 0) { os.marshal1(248).marshal(pIndex); }

            // With pIndex 0, the whole encoded record is this single zero byte.
            return os.marshal1(0);
        }
        public OctetsStream unmarshal(OctetsStream os)
        {

            init();

            while (true)
            {

                int k = os.unmarshalUInt1();

                int t = k & 3;

                switch (k >> 2)
                {

                    case 0: return os;


                    case 62: pIndex = os.unmarshalInt(t); break;


                    // Any other field id is skipped according to its type code, so extra fields in
                    // the stream are ignored.
                    default: os.unmarshalSkipVar(t); break;

                }

            }

        }
    }

}
