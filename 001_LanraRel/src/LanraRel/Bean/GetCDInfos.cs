/*
 * Batches several GetCDInfo queries into one record. queryInfos is field 1, written as a list of
 * nested beans (element kind 2) with a count, followed by pIndex and a zero end byte. On reading,
 * init first replaces the list. Each element is then decoded by unmarshalBeanKV into a new
 * GetCDInfo from GetCDInfo.create().
 */
using System;
using System.Collections;
using System.Collections.Generic;
using LanraRel.Bean;
namespace LanraRel.Bean
{

    public class GetCDInfos : IBean
    {
        public const int BEAN_TYPE = 11166;

        public int pIndex;

        /// <summary>
        /// Entries are GetCDInfo objects. The constructor and assign add the same instances they
        /// are given, so changes to an entry are visible through both lists.
        /// </summary>
        public List<GetCDInfo> queryInfos;

        /// <summary>
        /// A null collection gives an empty list; pIndex stays 0.
        /// </summary>
        public GetCDInfos(ICollection<GetCDInfo> queryInfos)
        {
            this.queryInfos = new List<GetCDInfo>();
            if (queryInfos != null) { this.queryInfos.AddRange(queryInfos); }

        }
        public GetCDInfos()
        {
            queryInfos = new List<GetCDInfo>();

        }

        /// <summary>
        /// Empties the list in place; pIndex keeps its value.
        /// </summary>
        public void reset()
        {
            queryInfos.Clear();

        }

        public void assign(ref GetCDInfos b)
        {
            queryInfos.Clear();
            if (b.queryInfos != null) { queryInfos.AddRange(b.queryInfos); }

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
            return 2048;
        }
        public void init()
        {
            queryInfos = new List<GetCDInfo>();

        }
        public static GetCDInfos create()
        {
            GetCDInfos t = new GetCDInfos();

            return t;
        }
        public OctetsStream marshal(OctetsStream os)
        {

            // 1794 is 0x0702: tag byte 0x07 >> 2 gives field 1 with type 3, and the second byte 2
            // marks the elements as nested beans.
            if (queryInfos != null && queryInfos.Count > 0) { os.marshal2(1794).marshalUInt(queryInfos.Count); for (int i = 0; i < queryInfos.Count; i++) { os.marshal(queryInfos[i]); } }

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


                    case 1:
                        {
                            queryInfos.Clear();

                            // A non-list type, or an element byte with bits above the low three
                            // set, is skipped; break exits only the switch.
                            if (t != 3) { os.unmarshalSkipVar(t); break; } else { t = os.unmarshalUInt1(); } if (t >> 3 != 0) { os.unmarshalSkipVarSub(t); break; } else { t &= 7; }
                            int n = os.unmarshalUInt();
                            // The capacity is capped at 65536; all n entries are still decoded.
                            queryInfos.Capacity = n < 65536 ? n : 65536;
                            for (; n > 0; n--)
                            {
                                // A new GetCDInfo is created for every entry and filled using the
                                // element kind t read from the header.
                                queryInfos.Add(os.unmarshalBeanKV(GetCDInfo.create(), t));
                            }
                        }
                        break;


                    case 62: pIndex = os.unmarshalInt(t); break;


                    default: os.unmarshalSkipVar(t); break;

                }

            }

        }
    }

}
