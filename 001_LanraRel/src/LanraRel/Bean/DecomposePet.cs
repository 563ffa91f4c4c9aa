/*
 * Carries a list of pet ids plus pIndex and converts it to and from an OctetsStream. The list is
 * written as one field: a two-byte header, the element count, then each id. The record ends with a
 * zero byte. unmarshal loops over tags until that zero byte and rebuilds the list only when the
 * header says it is a collection of simple elements. Otherwise, and for any unknown id, it skips
 * the value.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace LanraRel.Bean
{
    public class DecomposePet : IBean
    {
        public const int BEAN_TYPE = 1200;

        public int pIndex;
        public List<int> petIds;

        /// <summary>
        /// Copies the elements into a new list, so later changes to the caller's collection do not
        /// reach this bean; a null argument gives an empty list.
        /// </summary>
        public DecomposePet(ICollection<int> petIds)
        {
            this.petIds = new List<int>();
            if (petIds != null) this.petIds.AddRange(petIds);
        }

        public DecomposePet()
        {
            this.petIds = new List<int>();
        }

        public void reset()
        {
            // Empties the list in place; pIndex is not touched.
            this.petIds.Clear();
        }

        public void assign(ref DecomposePet b)
        {
            this.petIds.Clear();
            // Copies b's elements rather than sharing b's list object.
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
        /// Replaces the list with a new empty one; because unmarshal calls this, a reference to the
        /// previous list taken before decoding keeps its old contents.
        /// </summary>
        public void init()
        {
            this.petIds = new List<int>();
        }

        public static DecomposePet create()
        {
            DecomposePet obj = new DecomposePet();
            return obj;
        }

        public OctetsStream marshal(OctetsStream os)
        {
            // 1: List<int> petIds
            if (petIds != null && petIds.Count > 0)
            {
                // 1792 is 7<<8, with 7 = 1<<2 | 3: field 1 with type 3 (collection), and a zero
                // subtype that unmarshal reads back as the element type. The count follows.
                os.marshal2(1792).marshalUInt(petIds.Count);
                for (int k = 0; k < petIds.Count; ++k)
                {
                    os.marshal(petIds[k]);
                }
            }

            // pIndex uses field id 62 (62<<2 = 248).
            if (pIndex != 0)
            {
                os.marshal1(248).marshal(pIndex);
            }

            // A zero byte marks the end of the record.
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
                            // Clearing here also discards ids from an earlier occurrence of field
                            // 1 in the same stream.
                            petIds.Clear();
                            // Only type 3 is a collection; any other type under field 1 is skipped
                            // and the list stays empty.
                            if (type != 3)
                            {
                                os.unmarshalSkipVar(type);
                                break;
                            }
                            type = os.unmarshalUInt1();
                            // A subtype with bits above the low three set is a layout this code
                            // does not read element by element, so the whole value is skipped.
                            if (type >> 3 != 0)
                            {
                                os.unmarshalSkipVarSub(type);
                                break;
                            }
                            type = type & 7;
                            int count = os.unmarshalUInt();
                            // Capacity is capped at 65536 so a large count read from the stream
                            // does not preallocate a huge array; the loop still reads all count
                            // elements, and the list grows past the cap as needed.
                            petIds.Capacity = count < 65536 ? count : 65536;
                            while (count > 0)
                            {
                                // Each element is decoded with the element type taken from the
                                // subtype's low three bits.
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
