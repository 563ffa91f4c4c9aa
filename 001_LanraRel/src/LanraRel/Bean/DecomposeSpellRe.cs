/*
 * Carries ret, spellPieceNum and a list of spell ids plus pIndex, encoded in an OctetsStream as
 * tagged fields with ids 1, 2, 3 and 62 and ended by a zero byte. Integers go out as a tag byte
 * and value when nonzero. The list goes out as a collection header, the count and then the
 * elements when non-empty. unmarshal loops over the tags, fills the known fields, rebuilds the
 * list only from a simple collection, and skips everything else by its type bits.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace LanraRel.Bean
{
    public class DecomposeSpellRe : IBean
    {
        public const int BEAN_TYPE = 1205;

        public int pIndex;
        public int ret;
        public int spellPieceNum;
        public List<int> spellIds;

        /// <summary>
        /// The list is a copy of spellIds, or empty when spellIds is null.
        /// </summary>
        public DecomposeSpellRe(int ret, int spellPieceNum, ICollection<int> spellIds)
        {
            this.ret = ret;
            this.spellPieceNum = spellPieceNum;
            this.spellIds = new List<int>();
            if (spellIds != null) this.spellIds.AddRange(spellIds);
        }

        public DecomposeSpellRe()
        {
            this.spellIds = new List<int>();
        }

        /// <summary>
        /// Clears the three payload fields; the list is emptied in place and pIndex is unchanged.
        /// </summary>
        public void reset()
        {
            this.ret = 0;
            this.spellPieceNum = 0;
            this.spellIds.Clear();
        }

        /// <summary>
        /// Copies the two integers and the list elements from b; pIndex is not copied.
        /// </summary>
        public void assign(ref DecomposeSpellRe b)
        {
            this.ret = b.ret;
            this.spellPieceNum = b.spellPieceNum;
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
        /// Only the list is reset by this, to a new empty list.
        /// </summary>
        public void init()
        {
            this.spellIds = new List<int>();
        }

        public static DecomposeSpellRe create()
        {
            DecomposeSpellRe obj = new DecomposeSpellRe();
            return obj;
        }

        /// <summary>
        /// Zero integers and an empty list produce no bytes.
        /// </summary>
        public OctetsStream marshal(OctetsStream os)
        {
            // 1: int ret
            if (ret != 0)
            {
                // Tag 4 = field 1 type 0; spellPieceNum below uses tag 8 = field 2 type 0.
                os.marshal1(4).marshal(ret);
            }

            // 2: int spellPieceNum
            if (spellPieceNum != 0)
            {
                os.marshal1(8).marshal(spellPieceNum);
            }

            // 3: List<int> spellIds
            if (spellIds != null && spellIds.Count > 0)
            {
                // 3840 is 15<<8, with 15 = 3<<2 | 3: field 3, collection type 3, zero element
                // subtype, then the count.
                os.marshal2(3840).marshalUInt(spellIds.Count);
                for (int k = 0; k < spellIds.Count; ++k)
                {
                    os.marshal(spellIds[k]);
                }
            }

            // pIndex is field 62, tag 248.
            if (pIndex != 0)
            {
                os.marshal1(248).marshal(pIndex);
            }

            // End-of-record byte.
            return os.marshal1(0);
        }

        public OctetsStream unmarshal(OctetsStream os)
        {
            // ret and spellPieceNum are not cleared by init(), so missing fields keep prior values
            // on a reused object.
            init();

            while (true)
            {
                int num = os.unmarshalUInt1();
                // Example: tag 15 splits into id 3 and type 3, so the list branch runs.
                int type = num & 3;

                switch (num >> 2)
                {
                    case 0:
                        return os;

                    case 1:
                        ret = os.unmarshalInt(type);
                        break;

                    case 2:
                        spellPieceNum = os.unmarshalInt(type);
                        break;

                    case 3:
                        {
                            spellIds.Clear();
                            // Field 3 in a non-collection form is skipped and the list stays
                            // empty.
                            if (type != 3)
                            {
                                os.unmarshalSkipVar(type);
                                break;
                            }
                            type = os.unmarshalUInt1();
                            // A subtype using bits above the low three is skipped whole.
                            if (type >> 3 != 0)
                            {
                                os.unmarshalSkipVarSub(type);
                                break;
                            }
                            type = type & 7;
                            int count = os.unmarshalUInt();
                            // Capacity never exceeds 65536 regardless of the stream's count; the
                            // loop still reads count elements.
                            spellIds.Capacity = count < 65536 ? count : 65536;
                            while (count > 0)
                            {
                                // Element encoding comes from the subtype's low three bits.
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
