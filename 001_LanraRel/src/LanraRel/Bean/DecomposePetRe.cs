/*
 * Carries a result code ret and a list of pet ids plus pIndex. It encodes them in an OctetsStream
 * as tagged fields that end with a zero byte. ret is a plain integer field with id 1. The list has
 * id 2 and is written as a collection header, the count and then each id. unmarshal loops until
 * the zero tag, rebuilds the list only from a collection of simple elements, and skips anything
 * else by its type bits.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace LanraRel.Bean
{
    public class DecomposePetRe : IBean
    {
        public const int BEAN_TYPE = 1201;

        public int pIndex;
        public int ret;
        public List<int> petIds;

        /// <summary>
        /// The ids are copied into a fresh list; passing null leaves it empty rather than null.
        /// </summary>
        public DecomposePetRe(int ret, ICollection<int> petIds)
        {
            this.ret = ret;
            this.petIds = new List<int>();
            if (petIds != null) this.petIds.AddRange(petIds);
        }

        public DecomposePetRe()
        {
            this.petIds = new List<int>();
        }

        /// <summary>
        /// Zeroes ret and empties the list in place; pIndex keeps its value.
        /// </summary>
        public void reset()
        {
            this.ret = 0;
            this.petIds.Clear();
        }

        /// <summary>
        /// Copies ret and the list elements from b; the two beans do not end up sharing one list
        /// object.
        /// </summary>
        public void assign(ref DecomposePetRe b)
        {
            this.ret = b.ret;
            this.petIds.Clear();
            if (b.petIds != null) this.petIds.AddRange(b.petIds);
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
        /// Gives unmarshal a new empty list. Any list reference held from before decoding is not
        /// changed by decoding.
        /// </summary>
        public void init()
        {
            this.petIds = new List<int>();
        }

        public static DecomposePetRe create()
        {
            DecomposePetRe obj = new DecomposePetRe();
            return obj;
        }

        /// <summary>
        /// Each field is written only when it is nonzero or non-empty; absent fields read back as
        /// zero or empty on a fresh object.
        /// </summary>
        public OctetsStream marshal(OctetsStream os)
        {
            // 1: int ret
            if (ret != 0)
            {
                os.marshal1(4).marshal(ret);
            }

            // 2: List<int> petIds
            if (petIds != null && petIds.Count > 0)
            {
                // 2816 is 11<<8, and 11 = 2<<2 | 3: field 2 with collection type 3, then a zero
                // subtype byte for the element encoding, then the count.
                os.marshal2(2816).marshalUInt(petIds.Count);
                for (int k = 0; k < petIds.Count; ++k)
                {
                    os.marshal(petIds[k]);
                }
            }

            // Field id 62 (tag 248) carries pIndex.
            if (pIndex != 0)
            {
                os.marshal1(248).marshal(pIndex);
            }

            // The zero byte ends the record.
            return os.marshal1(0);
        }

        public OctetsStream unmarshal(OctetsStream os)
        {
            // init() resets only the list, so ret is not cleared when it is missing from the
            // stream.
            init();

            while (true)
            {
                int num = os.unmarshalUInt1();
                // Example: tag byte 11 gives id 11>>2 = 2 and type 11&3 = 3, the list with its
                // collection header.
                int type = num & 3;

                switch (num >> 2)
                {
                    case 0:
                        return os;

                    case 1:
                        ret = os.unmarshalInt(type);
                        break;

                    case 2:
                        {
                            petIds.Clear();
                            // Field 2 in any form other than a collection is skipped, which leaves
                            // the list empty.
                            if (type != 3)
                            {
                                os.unmarshalSkipVar(type);
                                break;
                            }
                            type = os.unmarshalUInt1();
                            // A subtype byte with any bit above the low three set is skipped whole
                            // by unmarshalSkipVarSub.
                            if (type >> 3 != 0)
                            {
                                os.unmarshalSkipVarSub(type);
                                break;
                            }
                            type = type & 7;
                            int count = os.unmarshalUInt();
                            // The count comes from the stream, so preallocation is limited to
                            // 65536 slots; reading still continues for the full count.
                            petIds.Capacity = count < 65536 ? count : 65536;
                            while (count > 0)
                            {
                                // The low three subtype bits select how each int is decoded.
                                petIds.Add(os.unmarshalIntKV(type));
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
