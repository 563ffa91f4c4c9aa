/*
 * Holds two integer lists, masterCareers and otherCareers, and converts them to and from an
 * OctetsStream as tagged vector fields 1 and 2, plus an optional field 62 for pIndex, closed by a
 * 0 byte. The constructors and init() give the bean its own List instances, and the constructor
 * and assign() copy elements into them, so a caller's collection is not kept. unmarshal starts
 * from init()'s empty lists and fills each vector field from a count followed by that many
 * elements.
 */
using System;
using System.Collections.Generic;

using LanraRel;
using LanraRel.Bean;

namespace LanraRel.Bean
{
    public class RoomPetBuff : IBean
    {
        public const int BEAN_TYPE = 120076;
        public int pIndex;
        public List<int> masterCareers;  // var, 房间人员职业
        public List<int> otherCareers;  // var, 房间人员职业

        /// <summary>
        /// Either argument may be null, which yields an empty list. Otherwise its elements are
        /// copied, so later changes to the caller's collection do not show here.
        /// </summary>
        public RoomPetBuff(ICollection<int> masterCareers, ICollection<int> otherCareers)
        {
            this.masterCareers = new List<int>();
            if (masterCareers != null) {
                this.masterCareers.AddRange(masterCareers);
            }
            this.otherCareers = new List<int>();
            if (otherCareers != null) {
                this.otherCareers.AddRange(otherCareers);
            }
        }

        public RoomPetBuff()
        {
            masterCareers = new List<int>();
            otherCareers = new List<int>();
        }

        public void reset()
        {
            this.masterCareers.Clear();
            this.otherCareers.Clear();
        }

        public void assign(ref RoomPetBuff b)
        {
            // The list is cleared before copying, so the result holds b's elements rather than an
            // append. A null list in b leaves this one empty.
            this.masterCareers.Clear();
            if (b.masterCareers != null) {
                this.masterCareers.AddRange(b.masterCareers);
            }
            this.otherCareers.Clear();
            if (b.otherCareers != null) {
                this.otherCareers.AddRange(b.otherCareers);
            }
        }

        public int Type()
        {
            return BEAN_TYPE;
        }

        public int reType()
        {
            return 0;  // return  0 if no such re-bean
        }

        public int initSize()
        {
            return 64;  // optimized initial capacity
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
            return 256;  // MAXSIZE
        }

        public void init()
        {
            this.masterCareers = new List<int>();
            this.otherCareers = new List<int>();
        }

        public static RoomPetBuff create()
        {
            RoomPetBuff r = new RoomPetBuff();
            return r;
        }

        public OctetsStream marshal(OctetsStream s)
        {
            // A null or empty list writes nothing, and a reader then keeps the empty list from
            // init().
            if (masterCareers != null && masterCareers.Count > 0) {
                // Two bytes are written: tag (1 << 2) + 3 = 7 marks field 1 as a vector, and 0 is
                // the element type that unmarshal gets back with type & 7. Then come the count and
                // each value; for example [3, 5] gives 7, 0, count 2, then 3 and 5.
                s.marshal2((((1 << 2) + 3) << 8) + 0)  // 1,vector,var
                    .marshalUInt(this.masterCareers.Count);
                for(int i=0; i<this.masterCareers.Count; ++i) {
                    s.marshal(this.masterCareers[i]);  // var
                }
            }
            if (otherCareers != null && otherCareers.Count > 0) {
                s.marshal2((((2 << 2) + 3) << 8) + 0)  // 2,vector,var
                    .marshalUInt(this.otherCareers.Count);
                for(int i=0; i<this.otherCareers.Count; ++i) {
                    s.marshal(this.otherCareers[i]);  // var
                }
            }

            if (pIndex != 0) {
                s.marshal1((62 << 2) + 0)
                    .marshal(pIndex);
            }
            return s.marshal1(0);
        }

        public OctetsStream unmarshal(OctetsStream s)
        {
            // init() assigns new lists, so any list reference taken from this bean before decoding
            // is left unchanged.
            init();
            for (;;) {
                int tag = s.unmarshalUInt1();
                int type = tag & 3;  // type = tag % 4
                switch (tag >> 2) {
                    case 0:
                        return s;
                    case 1:
                        {  // var, 房间人员职业
                            this.masterCareers.Clear();
                            // Only wire type 3 carries a vector. Any other type is skipped and the
                            // list stays empty.
                            if (type == 3) {
                                type = s.unmarshalUInt1();
                                int vt = type >> 3;
                                // A nonzero upper part of the subtype byte marks a layout this
                                // field does not read, so the value is skipped with
                                // unmarshalSkipVarSub and the list stays empty.
                                if (vt != 0) {
                                    s.unmarshalSkipVarSub(type);
                                    break;
                                }
                                type &= 7;

                                int vecSize = s.unmarshalUInt();
                                // Capacity is capped at 65536, so a large count read from the
                                // stream does not reserve that much memory up front. The loop
                                // still reads every element: a count of 100000 starts at capacity
                                // 65536 and the list grows past it as it fills.
                                this.masterCareers.Capacity = vecSize < 65536 ? vecSize : 65536;
                                for(; vecSize > 0; vecSize--) {
                                    this.masterCareers.Add(s.unmarshalIntKV(type));
                                }
                            } else {
                                s.unmarshalSkipVar(type);
                            }
                            break;
                        }
                    case 2:
                        {  // var, 房间人员职业
                            // Same decoding as field 1, applied to otherCareers.
                            this.otherCareers.Clear();
                            if (type == 3) {
                                type = s.unmarshalUInt1();
                                int vt = type >> 3;
                                if (vt != 0) {
                                    s.unmarshalSkipVarSub(type);
                                    break;
                                }
                                type &= 7;

                                int vecSize = s.unmarshalUInt();
                                this.otherCareers.Capacity = vecSize < 65536 ? vecSize : 65536;
                                for(; vecSize > 0; vecSize--) {
                                    this.otherCareers.Add(s.unmarshalIntKV(type));
                                }
                            } else {
                                s.unmarshalSkipVar(type);
                            }
                            break;
                        }
                    case 62:
                        this.pIndex= s.unmarshalInt(type);
                        break;
                    default:
                        s.unmarshalSkipVar(type);  // skip unknown field
                        break;
                }
            }
        }
    }
}
