/*
 * Holds a query made of a check type, a single id and a list of ids. These are encoded as fields
 * 1, 2 and 3, with pIndex as field 62, and the record ends with a zero byte. Besides travelling on
 * its own, instances are the elements of GetCDInfos. There each one is written with os.marshal and
 * read back through unmarshalBeanKV after GetCDInfo.create().
 */
using System;
using System.Collections;
using System.Collections.Generic;
using LanraRel.Bean;
namespace LanraRel.Bean
{

    public class GetCDInfo : IBean
    {
        public const int BEAN_TYPE = 66;

        public int pIndex;

        public int numCheckType;

        public int id;

        public List<int> ids;

        /// <summary>
        /// Copies ids into a new list; a null collection gives an empty list.
        /// </summary>
        public GetCDInfo(int numCheckType, int id, ICollection<int> ids)
        {
            this.numCheckType = numCheckType;
            this.id = id;
            this.ids = new List<int>();
            if (ids != null) { this.ids.AddRange(ids); }

        }
        public GetCDInfo()
        {
            ids = new List<int>();

        }

        /// <summary>
        /// Clears the fields and empties ids in place; pIndex keeps its value.
        /// </summary>
        public void reset()
        {
            numCheckType = 0;
            id = 0;
            ids.Clear();

        }

        /// <summary>
        /// Copies b's scalars and ids into this object's own list; pIndex is not copied.
        /// </summary>
        public void assign(ref GetCDInfo b)
        {
            numCheckType = b.numCheckType;
            id = b.id;
            ids.Clear();
            if (b.ids != null) { ids.AddRange(b.ids); }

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
        /// <summary>
        /// Replaces ids with a new list at the start of unmarshal. numCheckType and id are not
        /// reset.
        /// </summary>
        public void init()
        {
            ids = new List<int>();

        }
        public static GetCDInfo create()
        {
            GetCDInfo t = new GetCDInfo();

            return t;
        }
        public OctetsStream marshal(OctetsStream os)
        {

            if (numCheckType != 0) { os.marshal1(4).marshal(numCheckType); }

            if (id != 0) { os.marshal1(8).marshal(id); }

            // 3840 is 0x0F00: tag byte 0x0F >> 2 gives field 3 with type 3, and element kind 0,
            // then the count and each int.
            if (ids != null && ids.Count > 0) { os.marshal2(3840).marshalUInt(ids.Count); for (int i = 0; i < ids.Count; i++) { os.marshal(ids[i]); } }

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


                    case 1: numCheckType = os.unmarshalInt(t); break;


                    case 2: id = os.unmarshalInt(t); break;


                    case 3:
                        {
                            // Clearing makes a repeated ids field replace the earlier one.
                            ids.Clear();

                            // A non-list type, or a second byte with bits above the low three set,
                            // is skipped; break exits only the switch.
                            if (t != 3) { os.unmarshalSkipVar(t); break; } else { t = os.unmarshalUInt1(); } if (t >> 3 != 0) { os.unmarshalSkipVarSub(t); break; } else { t &= 7; }
                            int n = os.unmarshalUInt();
                            // The capacity is capped at 65536; all n ids are still added.
                            ids.Capacity = n < 65536 ? n : 65536;
                            for (; n > 0; n--)
                            {
                                ids.Add(os.unmarshalIntKV(t));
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
