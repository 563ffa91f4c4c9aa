/*
 * Holds three int fields (isClosed, numRcvd, isRcvdToday), a list of Award beans and a pIndex, and
 * converts them to and from an OctetsStream. Fields 1 to 3 are the ints, field 4 the award list
 * and field 62 pIndex; each is written only when non-zero or non-empty, and a zero byte ends the
 * bean. unmarshal reads tags until that byte, rebuilds the award list from a container field and
 * skips unknown ids. pIndex is not cleared before decoding.
 */
namespace LanraRel.Bean
{
    using System.Collections.Generic;
    using System;

    public class SyncContLoginInfo : IBean
    {
        public const int BEAN_TYPE = 0xd7;
        public int pIndex;
        public int isClosed;
        public int numRcvd;
        public int isRcvdToday;
        public List<Award> awards;

        /// <summary>
        /// The ints are stored as given and the awards are copied into a new list; a null awards
        /// argument gives an empty list.
        /// </summary>
        public SyncContLoginInfo(int isClosed, int numRcvd, int isRcvdToday, ICollection<Award> awards)
        {
            this.isClosed = isClosed;
            this.numRcvd = numRcvd;
            this.isRcvdToday = isRcvdToday;
            this.awards = new List<Award>();
            if (awards != null)
            {
                this.awards.AddRange(awards);
            }
        }

        public SyncContLoginInfo()
        {
            this.awards = new List<Award>();
        }

        /// <summary>
        /// Zeroes the three ints and clears awards in place; pIndex keeps its value.
        /// </summary>
        public void reset()
        {
            this.isClosed = 0;
            this.numRcvd = 0;
            this.isRcvdToday = 0;
            this.awards.Clear();
        }

        /// <summary>
        /// Copies the three ints and b's award elements into the existing list; pIndex is not
        /// copied, and a null list in b leaves awards empty.
        /// </summary>
        public void assign(ref SyncContLoginInfo b)
        {
            this.isClosed = b.isClosed;
            this.numRcvd = b.numRcvd;
            this.isRcvdToday = b.isRcvdToday;
            this.awards.Clear();
            if (b.awards != null)
            {
                this.awards.AddRange(b.awards);
            }
        }

        public int Type()
        {
            return 0xd7;
        }

        public int reType()
        {
            return 0;
        }

        public int initSize()
        {
            return 0x40;
        }

        public int getPIndex()
        {
            return this.pIndex;
        }

        public void setPIndex(int pIndex)
        {
            this.pIndex = pIndex;
        }

        public int maxSize()
        {
            return 0x200;
        }

        /// <summary>
        /// Only the award list is recreated here.
        /// </summary>
        public void init()
        {
            this.awards = new List<Award>();
        }

        public static SyncContLoginInfo create()
        {
            SyncContLoginInfo info = new SyncContLoginInfo();
            return info;
        }

        public OctetsStream marshal(OctetsStream s)
        {
            if (this.isClosed != 0)
            {
                // Tag 4 is field 1 with kind 0; tags 8 and 12 below are fields 2 and 3.
                s.marshal1(4).marshal(this.isClosed);
            }
            if (this.numRcvd != 0)
            {
                s.marshal1(8).marshal(this.numRcvd);
            }
            if (this.isRcvdToday != 0)
            {
                s.marshal1(12).marshal(this.isRcvdToday);
            }
            if ((this.awards != null) && (this.awards.Count > 0))
            {
                // 0x13 = 19: 19 >> 2 = 4 is the field id and 19 & 3 = 3 marks a container,
                // followed by element kind 2 for the Award beans.
                s.marshal2(0x1302).marshalUInt(this.awards.Count);
                for (int i = 0; i < this.awards.Count; i++)
                {
                    s.marshal(this.awards[i]);
                }
            }
            if (this.pIndex != 0)
            {
                // 0xf8 is field 62 with kind 0.
                s.marshal1(0xf8).marshal(this.pIndex);
            }
            // The zero byte ends the bean; unmarshal returns on field id 0.
            return s.marshal1(0);
        }

        public OctetsStream unmarshal(OctetsStream s)
        {
            // init() recreates only awards. The flag fields are cleared here, since zero values
            // are omitted from the stream.
            this.init();
            this.isClosed = 0;
            this.numRcvd = 0;
            this.isRcvdToday = 0;
            for (;;)
            {
                int pos = s.unmarshalUInt1();
                int len = pos & 3;
                // For example, tag 8 gives field 2 (numRcvd) with kind 0.
                switch ((pos >> 2))
                {
                    case 0:
                        return s;

                    case 1:
                        this.isClosed = s.unmarshalInt(len);
                        break;

                    case 2:
                        this.numRcvd = s.unmarshalInt(len);
                        break;

                    case 3:
                        this.isRcvdToday = s.unmarshalInt(len);
                        break;

                    case 4:
                        {
                            // Clearing first means a repeated field 4 keeps only its last
                            // occurrence.
                            this.awards.Clear();
                            if (len == 3)
                            {
                                // A container has a second byte; any bit above the low three
                                // routes the field to unmarshalSkipVarSub and leaves awards empty.
                                len = s.unmarshalUInt1();
                                if ((len >> 3) != 0)
                                {
                                    s.unmarshalSkipVarSub(len);
                                }
                                else
                                {
                                    len &= 7;
                                    int count = s.unmarshalUInt();
                                    // Preallocation is capped at 0x10000, so a count of 70000
                                    // reserves 65536 and the list grows as needed.
                                    this.awards.Capacity = (count < 0x10000) ? count : 0x10000;
                                    while (count > 0)
                                    {
                                        // A fresh Award from create() is decoded for each element,
                                        // with len as the element kind.
                                        this.awards.Add(s.unmarshalBeanKV(Award.create(), len));
                                        count--;
                                    }
                                }
                            }
                            else
                            {
                                // A field 4 of non-container kind is skipped and awards stays
                                // empty.
                                s.unmarshalSkipVar(len);
                            }
                            break;
                        }
                    case 0x3e:
                        // pIndex changes only when field 62 is present.
                        this.pIndex = s.unmarshalInt(len);
                        break;

                    default:
                        // Unknown field ids are skipped by their kind.
                        s.unmarshalSkipVar(len);
                        break;
                }
            }
        }
    }
}
