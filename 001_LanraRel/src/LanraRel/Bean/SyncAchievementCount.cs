/*
 * Holds two lists, int entries in countsType and AchievementCount beans in countsValue, plus an
 * achievementVersion number and a pIndex, and converts them to and from an OctetsStream. marshal
 * writes each non-empty or non-zero field as a tag byte, whose high six bits are the field id and
 * low two bits a value kind, followed by its data, and finishes with a zero byte. unmarshal reads
 * tags in a loop until that zero byte, dispatching on the field id and skipping ids it does not
 * handle. The constructors and init create both lists, and reset and assign use them without null
 * checks.
 */
namespace LanraRel.Bean
{
    using System.Collections.Generic;
    using System;

    public class SyncAchievementCount : IBean
    {
        /// <summary>
        /// Same value that Type() returns.
        /// </summary>
        public const int BEAN_TYPE = 322;
        /// <summary>
        /// Encoded as field 62, but not set by the constructors, reset or assign.
        /// </summary>
        public int pIndex;
        public List<int> countsType;
        public List<AchievementCount> countsValue;
        public int achievementVersion;

        /// <summary>
        /// The elements are copied into new lists, so later changes to the caller's collections do
        /// not reach this object; a null argument gives an empty list.
        /// </summary>
        public SyncAchievementCount(ICollection<int> countsType, ICollection<AchievementCount> countsValue, int achievementVersion)
        {
            this.countsType = new List<int>();
            if (countsType != null)
            {
                this.countsType.AddRange(countsType);
            }
            this.countsValue = new List<AchievementCount>();
            if (countsValue != null)
            {
                this.countsValue.AddRange(countsValue);
            }
            this.achievementVersion = achievementVersion;
        }

        public SyncAchievementCount()
        {
            this.countsType = new List<int>();
            this.countsValue = new List<AchievementCount>();
        }

        /// <summary>
        /// Empties both lists in place and zeroes achievementVersion; pIndex keeps its value.
        /// </summary>
        public void reset()
        {
            this.countsType.Clear();
            this.countsValue.Clear();
            this.achievementVersion = 0;
        }

        /// <summary>
        /// Copies b's list elements into this object's existing lists and copies
        /// achievementVersion; pIndex is not copied, and a null list in b leaves the matching list
        /// empty.
        /// </summary>
        public void assign(ref SyncAchievementCount b)
        {
            this.countsType.Clear();
            if (b.countsType != null)
            {
                this.countsType.AddRange(b.countsType);
            }
            this.countsValue.Clear();
            if (b.countsValue != null)
            {
                this.countsValue.AddRange(b.countsValue);
            }
            this.achievementVersion = b.achievementVersion;
        }

        public int Type()
        {
            return 322;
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

        /// <summary>
        /// Replaces both lists with new empty ones; unmarshal calls this first so earlier contents
        /// are dropped.
        /// </summary>
        public void init()
        {
            this.countsType = new List<int>();
            this.countsValue = new List<AchievementCount>();
        }

        public static SyncAchievementCount create()
        {
            SyncAchievementCount count = new SyncAchievementCount();
            return count;
        }

        public OctetsStream marshal(OctetsStream s)
        {
            // Tag bytes 0x07 and 0x00: 0x07 >> 2 = 1 is the field id, 0x07 & 3 = 3 marks a
            // container, and the second byte gives element kind 0, which unmarshal reads back
            // through unmarshalIntKV. An empty list writes nothing.
            if ((this.countsType != null) && (this.countsType.Count > 0))
            {
                s.marshal2(0x700).marshalUInt(this.countsType.Count);
                for (int i = 0; i < this.countsType.Count; i++)
                {
                    s.marshal(this.countsType[i]);
                }
            }
            if ((this.countsValue != null) && (this.countsValue.Count > 0))
            {
                // 0x0b = 11 gives field 2 (11 >> 2) with container kind 3, and element kind 2
                // follows for the AchievementCount beans.
                s.marshal2(0xb02).marshalUInt(this.countsValue.Count);
                for (int j = 0; j < this.countsValue.Count; j++)
                {
                    s.marshal(this.countsValue[j]);
                }
            }
            if (this.achievementVersion != 0)
            {
                // Tag 12 is field 3 with kind 0; a zero version is not written.
                s.marshal1(12).marshal(this.achievementVersion);
            }
            if (this.pIndex != 0)
            {
                // Tag 0xf8 is 248: 248 >> 2 = 62 (0x3e) and kind 0.
                s.marshal1(0xf8).marshal(this.pIndex);
            }
            // The zero byte ends the bean; unmarshal returns when it reads field id 0.
            return s.marshal1(0);
        }

        public OctetsStream unmarshal(OctetsStream s)
        {
            // init recreates only the lists, so achievementVersion and pIndex keep their previous
            // values when the stream does not contain fields 3 or 62.
            this.init();
            for (;;)
            {
                int pos = s.unmarshalUInt1();
                // The low two bits are the value kind, and pos >> 2 below is the field id.
                int len = pos & 3;
                switch ((pos >> 2))
                {
                    case 0:
                        return s;

                    case 1:
                        {
                            // Clearing first means that if field 1 appears twice, only the last
                            // occurrence's elements remain.
                            this.countsType.Clear();
                            if (len == 3)
                            {
                                // A container carries a second byte; if any bit above the low
                                // three is set, the field goes to unmarshalSkipVarSub and the list
                                // stays empty.
                                len = s.unmarshalUInt1();
                                if ((len >> 3) != 0)
                                {
                                    s.unmarshalSkipVarSub(len);
                                }
                                else
                                {
                                    len &= 7;
                                    int count = s.unmarshalUInt();
                                    // Preallocation is capped at 0x10000: a count of 5 reserves 5
                                    // slots, a count of 70000 reserves 65536, and the list grows
                                    // as further elements are added.
                                    this.countsType.Capacity = (count < 0x10000) ? count : 0x10000;
                                    while (count > 0)
                                    {
                                        this.countsType.Add(s.unmarshalIntKV(len));
                                        count--;
                                    }
                                }
                            }
                            else
                            {
                                // A field 1 that is not of container kind is skipped, leaving
                                // countsType empty.
                                s.unmarshalSkipVar(len);
                            }
                            break;
                        }
                    case 2:
                        {
                            this.countsValue.Clear();
                            if (len == 3)
                            {
                                len = s.unmarshalUInt1();
                                if ((len >> 3) != 0)
                                {
                                    s.unmarshalSkipVarSub(len);
                                }
                                else
                                {
                                    len &= 7;
                                    int count = s.unmarshalUInt();
                                    this.countsValue.Capacity = (count < 0x10000) ? count : 0x10000;
                                    while (count > 0)
                                    {
                                        // A fresh AchievementCount from create() is decoded for
                                        // each element, with len as the element kind.
                                        this.countsValue.Add(s.unmarshalBeanKV(AchievementCount.create(), len));
                                        count--;
                                    }
                                }
                            }
                            else
                            {
                                s.unmarshalSkipVar(len);
                            }
                            break;
                        }
                    case 3:
                        this.achievementVersion = s.unmarshalInt(len);
                        break;

                    case 0x3e:
                        this.pIndex = s.unmarshalInt(len);
                        break;

                    default:
                        // Unknown field ids are passed over with unmarshalSkipVar, so streams
                        // carrying extra fields still decode.
                        s.unmarshalSkipVar(len);
                        break;
                }
            }
        }
    }
}
