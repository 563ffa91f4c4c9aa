/*
 * Reply holding a count, a list of BuyGoldInfo records and a version. numBought is field 1,
 * history is field 2 and version is field 10, each written only when nonzero or nonempty. pIndex
 * and a zero end byte follow. history is written with element kind 2. On reading, each element
 * goes through unmarshalBeanKV with its own fresh instance from BuyGoldInfo.create().
 */
using System;
using System.Collections;
using System.Collections.Generic;
using LanraRel.Bean;
namespace LanraRel.Bean
{

    public class GetBuyGoldInfoRe : IBean
    {
        public const int BEAN_TYPE = 208;

        public int pIndex;

        /// <summary>
        /// 今天一共购买了多少次
        /// </summary>
        public int numBought;

        /// <summary>
        /// 每次购买的记录
        /// </summary>
        public List<BuyGoldInfo> history;

        /// <summary>
        /// 版本号
        /// </summary>
        public int version;

        /// <summary>
        /// Copies history into a new list; a null collection gives an empty list.
        /// </summary>
        public GetBuyGoldInfoRe(int numBought, ICollection<BuyGoldInfo> history, int version)
        {
            this.numBought = numBought;
            this.history = new List<BuyGoldInfo>();
            if (history != null) { this.history.AddRange(history); }
            this.version = version;

        }
        public GetBuyGoldInfoRe()
        {
            history = new List<BuyGoldInfo>();

        }

        /// <summary>
        /// Clears the three fields; pIndex keeps its value.
        /// </summary>
        public void reset()
        {
            numBought = 0;
            history.Clear();
            version = 0;

        }

        /// <summary>
        /// Gives this object its own list holding the entries of b.history. This method adds the
        /// entries with AddRange and does not re-create them.
        /// </summary>
        public void assign(ref GetBuyGoldInfoRe b)
        {
            numBought = b.numBought;
            history.Clear();
            if (b.history != null) { history.AddRange(b.history); }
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
        /// <summary>
        /// Runs first in unmarshal and replaces the history list. numBought and version are left as
        /// they are until their tags appear.
        /// </summary>
        public void init()
        {
            history = new List<BuyGoldInfo>();

        }
        public static GetBuyGoldInfoRe create()
        {
            GetBuyGoldInfoRe t = new GetBuyGoldInfoRe();

            return t;
        }
        public OctetsStream marshal(OctetsStream os)
        {

            if (numBought != 0) { os.marshal1(4).marshal(numBought); }

            // 2818 is 0x0B02: tag byte 0x0B >> 2 gives field 2 with type 3, and element kind 2,
            // which unmarshal passes on to unmarshalBeanKV. Each entry is written with os.marshal.
            if (history != null && history.Count > 0) { os.marshal2(2818).marshalUInt(history.Count); for (int i = 0; i < history.Count; i++) { os.marshal(history[i]); } }

            // Field 10, the same number the request uses for its version.
            if (version != 0) { os.marshal1(40).marshal(version); }

            if (pIndex != 0) { os.marshal1(248).marshal(pIndex); }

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


                    case 1: numBought = os.unmarshalInt(t); break;


                    case 2:
                        {
                            history.Clear();

                            // List header check: a non-list type, or a second byte with bits above
                            // the low three set, is skipped, and reading moves on to the next tag.
                            if (t != 3) { os.unmarshalSkipVar(t); break; } else { t = os.unmarshalUInt1(); } if (t >> 3 != 0) { os.unmarshalSkipVarSub(t); break; } else { t &= 7; }
                            int n = os.unmarshalUInt();
                            // The capacity is capped at 65536 for large counts; all n entries are
                            // still read.
                            history.Capacity = n < 65536 ? n : 65536;
                            for (; n > 0; n--)
                            {
                                // A new BuyGoldInfo is created for each entry and filled according
                                // to element kind t.
                                history.Add(os.unmarshalBeanKV(BuyGoldInfo.create(), t));
                            }
                        }
                        break;


                    case 10: version = os.unmarshalInt(t); break;


                    case 62: pIndex = os.unmarshalInt(t); break;


                    default: os.unmarshalSkipVar(t); break;

                }

            }

        }
    }

}
