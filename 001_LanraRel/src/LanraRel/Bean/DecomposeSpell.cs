/*
 * Carries a list of spell ids plus pIndex and converts it to and from an OctetsStream as tagged
 * fields that end with a zero byte. The list is field 1, written as a collection header, the count
 * and then each id. unmarshal rebuilds the list from that header and skips other forms of the
 * field and unknown ids by their type bits, then returns at the zero tag.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace LanraRel.Bean
{
    public class DecomposeSpell : IBean
    {
        public const int BEAN_TYPE = 1204;

        public int pIndex;
        public List<int> spellIds;

        /// <summary>
        /// The argument's elements are copied into a new list; null yields an empty list.
        /// </summary>
        public DecomposeSpell(ICollection<int> spellIds)
        {
            this.spellIds = new List<int>();
            if (spellIds != null) this.spellIds.AddRange(spellIds);
        }

        public DecomposeSpell()
        {
            this.spellIds = new List<int>();
        }

        /// <summary>
        /// Empties the list without replacing it; pIndex is kept.
        /// </summary>
        public void reset()
        {
            this.spellIds.Clear();
        }

        /// <summary>
        /// Copies b's ids element by element into this bean's own list.
        /// </summary>
        public void assign(ref DecomposeSpell b)
        {
            this.spellIds.Clear();
            if (b.spellIds != null) this.spellIds.AddRange(b.spellIds);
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
        /// Swaps in a fresh empty list before decoding; code holding the old list keeps its old
        /// contents.
        /// </summary>
        public void init()
        {
            this.spellIds = new List<int>();
        }

        public static DecomposeSpell create()
        {
            DecomposeSpell obj = new DecomposeSpell();
            return obj;
        }

        public OctetsStream marshal(OctetsStream os)
        {
            // 1: List<int> spellIds
            if (spellIds != null && spellIds.Count > 0)
            {
                // 1792 = 7<<8 with 7 = 1<<2 | 3: field 1, collection type 3, element subtype 0,
                // then the element count.
                os.marshal2(1792).marshalUInt(spellIds.Count);
                for (int k = 0; k < spellIds.Count; ++k)
                {
                    os.marshal(spellIds[k]);
                }
            }

            // pIndex is sent as field 62, tag 62<<2 = 248.
            if (pIndex != 0)
            {
                os.marshal1(248).marshal(pIndex);
            }

            // Terminating zero tag.
            return os.marshal1(0);
        }

        public OctetsStream unmarshal(OctetsStream os)
        {
            init();

            while (true)
            {
                int num = os.unmarshalUInt1();
                int type = num & 3;

                switch (num >> 2)
                {
                    case 0:
                        return os;

                    case 1:
                        {
                            // A repeated field 1 replaces rather than appends, because the list is
                            // cleared first.
                            spellIds.Clear();
                            // A field 1 that is not type 3 is skipped as a plain value.
                            if (type != 3)
                            {
                                os.unmarshalSkipVar(type);
                                break;
                            }
                            type = os.unmarshalUInt1();
                            // Subtype bits above the low three mean a nested layout; the value is
                            // skipped whole.
                            if (type >> 3 != 0)
                            {
                                os.unmarshalSkipVarSub(type);
                                break;
                            }
                            type = type & 7;
                            int count = os.unmarshalUInt();
                            // Preallocation is bounded at 65536 even if the stream claims more
                            // elements; all count elements are still read.
                            spellIds.Capacity = count < 65536 ? count : 65536;
                            while (count > 0)
                            {
                                // Each element is read with the element type from the subtype's
                                // low three bits.
                                spellIds.Add(os.unmarshalIntKV(type));
                                --count;
                            }
                            break;
                        }

                    case 62:
                        pIndex = os.unmarshalInt(type);
                        break;

                    default:
                        os.unmarshalSkipVar(type);
                        break;
                }
            }
        }
    }
}
