/*
 * Carries one int list, closeActivityId, and a pIndex, and converts them to and from an
 * OctetsStream in the tagged layout: a tag byte with the field id in the high six bits and the
 * kind in the low two, then the data, with a zero byte ending the bean. marshal writes the list as
 * field 1 and pIndex as field 62, each only when non-empty or non-zero. unmarshal reads tags until
 * the end byte and skips ids it does not handle.
 */
namespace LanraRel.Bean
{
    using System.Collections.Generic;
    using System;

    public class SyncActivityInfo : IBean
    {
        public const int BEAN_TYPE = 0x532;
        public int pIndex;
        public List<int> closeActivityId;

        /// <summary>
        /// The elements are copied into a new list; null gives an empty list.
        /// </summary>
        public SyncActivityInfo(ICollection<int> closeActivityId)
        {
            this.closeActivityId = new List<int>();
            if (closeActivityId != null)
            {
                this.closeActivityId.AddRange(closeActivityId);
            }
        }

        public SyncActivityInfo()
        {
            this.closeActivityId = new List<int>();
        }

        /// <summary>
        /// Only the list is cleared; pIndex keeps its value.
        /// </summary>
        public void reset()
        {
            this.closeActivityId.Clear();
        }

        /// <summary>
        /// Copies b's ints into the existing list; pIndex is not copied.
        /// </summary>
        public void assign(ref SyncActivityInfo b)
        {
            this.closeActivityId.Clear();
            if (b.closeActivityId != null)
            {
                this.closeActivityId.AddRange(b.closeActivityId);
            }
        }

        public int Type()
        {
            return 0x532;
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
            return 0x400;
        }

        public void init()
        {
            this.closeActivityId = new List<int>();
        }

        public static SyncActivityInfo create()
        {
            SyncActivityInfo info = new SyncActivityInfo();
            return info;
        }

        public OctetsStream marshal(OctetsStream s)
        {
            if ((this.closeActivityId != null) && (this.closeActivityId.Count > 0))
            {
                // 0x07 is field 1 with container kind 3, followed by element kind 0, the count and
                // then each int.
                s.marshal2(0x700).marshalUInt(this.closeActivityId.Count);
                for (int i = 0; i < this.closeActivityId.Count; i++)
                {
                    s.marshal(this.closeActivityId[i]);
                }
            }
            if (this.pIndex != 0)
            {
                // 0xf8 is field 62 (248 >> 2) with kind 0.
                s.marshal1(0xf8).marshal(this.pIndex);
            }
            return s.marshal1(0);
        }

        public OctetsStream unmarshal(OctetsStream s)
        {
            // init gives a new empty list, but pIndex is not cleared, so a stream without field 62
            // leaves its earlier value.
            this.init();
            for (;;)
            {
                int pos = s.unmarshalUInt1();
                int len = pos & 3;
                switch ((pos >> 2))
                {
                    case 0:
                        return s;

                    case 1:
                        {
                            // Clearing first means a repeated field 1 keeps only its last
                            // occurrence.
                            this.closeActivityId.Clear();
                            if (len == 3)
                            {
                                // The second byte of a container; any bit above the low three
                                // routes the field to unmarshalSkipVarSub and leaves the list
                                // empty.
                                len = s.unmarshalUInt1();
                                if ((len >> 3) != 0)
                                {
                                    s.unmarshalSkipVarSub(len);
                                }
                                else
                                {
                                    len &= 7;
                                    int count = s.unmarshalUInt();
                                    // Capacity is capped at 0x10000, so a count of 70000
                                    // preallocates 65536 and the list grows as needed.
                                    this.closeActivityId.Capacity = (count < 0x10000) ? count : 0x10000;
                                    while (count > 0)
                                    {
                                        this.closeActivityId.Add(s.unmarshalIntKV(len));
                                        count--;
                                    }
                                }
                            }
                            else
                            {
                                // A field 1 of non-container kind is skipped and the list stays
                                // empty.
                                s.unmarshalSkipVar(len);
                            }
                            break;
                        }
                    case 0x3e:
                        this.pIndex = s.unmarshalInt(len);
                        break;

                    default:
                        // Other field ids are skipped by kind.
                        s.unmarshalSkipVar(len);
                        break;
                }
            }
        }
    }
}
