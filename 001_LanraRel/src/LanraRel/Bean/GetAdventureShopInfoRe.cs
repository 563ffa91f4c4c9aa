/*
 * Holds two lists, int shop types and long values in restTimeMs, and serialises them. shopTypes is
 * field 1 and restTimeMs is field 2. Each is written as a two-byte list tag, a count and the
 * elements, followed by pIndex and a zero end byte. Decoding reads int elements for the first list
 * and long elements for the second, with the same list header checks as the other beans here.
 * Empty lists are omitted, so they decode as empty lists.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using LanraRel.Bean;
namespace LanraRel.Bean
{

    public class GetAdventureShopInfoRe : IBean
    {
        public const int BEAN_TYPE = 1306;

        public int pIndex;

        public List<int> shopTypes;

        public List<long> restTimeMs;

        /// <summary>
        /// Copies both collections into new lists; a null collection gives an empty list.
        /// </summary>
        public GetAdventureShopInfoRe(ICollection<int> shopTypes, ICollection<long> restTimeMs)
        {
            this.shopTypes = new List<int>();
            if (shopTypes != null) { this.shopTypes.AddRange(shopTypes); }
            this.restTimeMs = new List<long>();
            if (restTimeMs != null) { this.restTimeMs.AddRange(restTimeMs); }

        }
        public GetAdventureShopInfoRe()
        {
            shopTypes = new List<int>();
            restTimeMs = new List<long>();

        }

        /// <summary>
        /// Empties the existing lists in place; pIndex keeps its value.
        /// </summary>
        public void reset()
        {
            shopTypes.Clear();
            restTimeMs.Clear();

        }

        /// <summary>
        /// Copies b's list contents into this object's own lists, so the two objects do not share
        /// list instances. pIndex is not copied.
        /// </summary>
        public void assign(ref GetAdventureShopInfoRe b)
        {
            shopTypes.Clear();
            if (b.shopTypes != null) { shopTypes.AddRange(b.shopTypes); }
            restTimeMs.Clear();
            if (b.restTimeMs != null) { restTimeMs.AddRange(b.restTimeMs); }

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
        /// <summary>
        /// Runs first in unmarshal. Assigning new lists leaves any list a caller already holds from
        /// these fields unchanged.
        /// </summary>
        public void init()
        {
            shopTypes = new List<int>();
            restTimeMs = new List<long>();

        }
        public static GetAdventureShopInfoRe create()
        {
            GetAdventureShopInfoRe t = new GetAdventureShopInfoRe();

            return t;
        }
        public OctetsStream marshal(OctetsStream os)
        {

            // 1792 is 0x0700: tag byte 0x07 >> 2 gives field 1 with type 3, and the second byte
            // 0x00 is the element kind.
            if (shopTypes != null && shopTypes.Count > 0) { os.marshal2(1792).marshalUInt(shopTypes.Count); for (int i = 0; i < shopTypes.Count; i++) { os.marshal(shopTypes[i]); } }

            // 2816 is 0x0B00: field 2 (0x0B >> 2) with type 3 and element kind 0. Each element is
            // a long.
            if (restTimeMs != null && restTimeMs.Count > 0) { os.marshal2(2816).marshalUInt(restTimeMs.Count); for (int i = 0; i < restTimeMs.Count; i++) { os.marshal(restTimeMs[i]); } }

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
                            // Clearing makes a repeated occurrence of field 1 replace the earlier
                            // one instead of appending to it.
                            shopTypes.Clear();

                            // Same header check as every list here. A type other than 3, or a
                            // second byte with bits above the low three set, is skipped, and the
                            // break leaves only the switch.
                            if (t != 3) { os.unmarshalSkipVar(t); break; } else { t = os.unmarshalUInt1(); } if (t >> 3 != 0) { os.unmarshalSkipVarSub(t); break; } else { t &= 7; }
                            int n = os.unmarshalUInt();
                            // The capacity cap stops a large count from reserving that much up
                            // front; all n items are still read.
                            shopTypes.Capacity = n < 65536 ? n : 65536;
                            for (; n > 0; n--)
                            {
                                shopTypes.Add(os.unmarshalIntKV(t));
                            }
                        }
                        break;


                    case 2:
                        {
                            restTimeMs.Clear();

                            if (t != 3) { os.unmarshalSkipVar(t); break; } else { t = os.unmarshalUInt1(); } if (t >> 3 != 0) { os.unmarshalSkipVarSub(t); break; } else { t &= 7; }
                            int n = os.unmarshalUInt();
                            restTimeMs.Capacity = n < 65536 ? n : 65536;
                            for (; n > 0; n--)
                            {
                                // The same element kind is read as long here, matching the long
                                // values that marshal writes for this field.
                                restTimeMs.Add(os.unmarshalLongKV(t));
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
