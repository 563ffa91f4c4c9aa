/*
 * Holds seven int lists (groups, luck, nums, chambers, difficulties, stageIds, maxScores), an
 * isReset flag and a pIndex, and converts them to and from an OctetsStream. marshal writes fields
 * 1 to 8 in order, each list as a container tag, element kind 0, a count and the ints, the flag as
 * field 6 and pIndex as field 62, omitting empty lists, a false flag and a zero pIndex, then a
 * zero end byte. unmarshal loops over tags; each list case clears its list and refills it from a
 * container field, skipping fields of any other shape. The constructors and init create all seven
 * lists, and reset and assign use them without null checks.
 */
namespace LanraRel.Bean
{
    using System.Collections.Generic;
    using System;

    public class SyncChambersRe : IBean
    {
        public const int BEAN_TYPE = 0x2fa;
        public int pIndex;
        public List<int> groups;
        public List<int> luck;
        public List<int> nums;
        public List<int> chambers;
        public List<int> difficulties;
        public bool isReset;
        public List<int> stageIds;
        public List<int> maxScores;

        /// <summary>
        /// Each collection argument is copied into a new list, so the caller's collections are not
        /// shared; any null argument gives an empty list.
        /// </summary>
        public SyncChambersRe(ICollection<int> groups, ICollection<int> luck, ICollection<int> nums, ICollection<int> chambers, ICollection<int> difficulties, bool isReset, ICollection<int> stageIds, ICollection<int> maxScores)
        {
            this.groups = new List<int>();
            if (groups != null)
            {
                this.groups.AddRange(groups);
            }
            this.luck = new List<int>();
            if (luck != null)
            {
                this.luck.AddRange(luck);
            }
            this.nums = new List<int>();
            if (nums != null)
            {
                this.nums.AddRange(nums);
            }
            this.chambers = new List<int>();
            if (chambers != null)
            {
                this.chambers.AddRange(chambers);
            }
            this.difficulties = new List<int>();
            if (difficulties != null)
            {
                this.difficulties.AddRange(difficulties);
            }
            this.isReset = isReset;
            this.stageIds = new List<int>();
            if (stageIds != null)
            {
                this.stageIds.AddRange(stageIds);
            }
            this.maxScores = new List<int>();
            if (maxScores != null)
            {
                this.maxScores.AddRange(maxScores);
            }
        }

        public SyncChambersRe()
        {
            this.groups = new List<int>();
            this.luck = new List<int>();
            this.nums = new List<int>();
            this.chambers = new List<int>();
            this.difficulties = new List<int>();
            this.stageIds = new List<int>();
            this.maxScores = new List<int>();
        }

        /// <summary>
        /// Clears all seven lists in place and sets isReset to false; pIndex keeps its value.
        /// </summary>
        public void reset()
        {
            this.groups.Clear();
            this.luck.Clear();
            this.nums.Clear();
            this.chambers.Clear();
            this.difficulties.Clear();
            this.isReset = false;
            this.stageIds.Clear();
            this.maxScores.Clear();
        }

        /// <summary>
        /// Copies each of b's lists element by element into this object's lists and copies isReset;
        /// pIndex is not copied, and a null list in b leaves the matching list empty.
        /// </summary>
        public void assign(ref SyncChambersRe b)
        {
            this.groups.Clear();
            if (b.groups != null)
            {
                this.groups.AddRange(b.groups);
            }
            this.luck.Clear();
            if (b.luck != null)
            {
                this.luck.AddRange(b.luck);
            }
            this.nums.Clear();
            if (b.nums != null)
            {
                this.nums.AddRange(b.nums);
            }
            this.chambers.Clear();
            if (b.chambers != null)
            {
                this.chambers.AddRange(b.chambers);
            }
            this.difficulties.Clear();
            if (b.difficulties != null)
            {
                this.difficulties.AddRange(b.difficulties);
            }
            this.isReset = b.isReset;
            this.stageIds.Clear();
            if (b.stageIds != null)
            {
                this.stageIds.AddRange(b.stageIds);
            }
            this.maxScores.Clear();
            if (b.maxScores != null)
            {
                this.maxScores.AddRange(b.maxScores);
            }
        }

        public int Type()
        {
            return 0x2fa;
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
            return 0x100;
        }

        /// <summary>
        /// Replaces every list with a new empty one; isReset and pIndex are not touched.
        /// </summary>
        public void init()
        {
            this.groups = new List<int>();
            this.luck = new List<int>();
            this.nums = new List<int>();
            this.chambers = new List<int>();
            this.difficulties = new List<int>();
            this.stageIds = new List<int>();
            this.maxScores = new List<int>();
        }

        public static SyncChambersRe create()
        {
            SyncChambersRe re = new SyncChambersRe();
            return re;
        }

        public OctetsStream marshal(OctetsStream s)
        {
            // 0x07 then 0x00: field 1 (7 >> 2) with container kind 3 (7 & 3), elements of kind 0.
            if ((this.groups != null) && (this.groups.Count > 0))
            {
                s.marshal2(0x700).marshalUInt(this.groups.Count);
                for (int i = 0; i < this.groups.Count; i++)
                {
                    s.marshal(this.groups[i]);
                }
            }
            if ((this.luck != null) && (this.luck.Count > 0))
            {
                // 0x0b = 11 gives field 2 (11 >> 2), again container kind 3.
                s.marshal2(0xb00).marshalUInt(this.luck.Count);
                for (int i = 0; i < this.luck.Count; i++)
                {
                    s.marshal(this.luck[i]);
                }
            }
            if ((this.nums != null) && (this.nums.Count > 0))
            {
                // 0x0f = 15 gives field 3.
                s.marshal2(0xf00).marshalUInt(this.nums.Count);
                for (int i = 0; i < this.nums.Count; i++)
                {
                    s.marshal(this.nums[i]);
                }
            }
            if ((this.chambers != null) && (this.chambers.Count > 0))
            {
                // 0x13 = 19 gives field 4.
                s.marshal2(0x1300).marshalUInt(this.chambers.Count);
                for (int i = 0; i < this.chambers.Count; i++)
                {
                    s.marshal(this.chambers[i]);
                }
            }
            if ((this.difficulties != null) && (this.difficulties.Count > 0))
            {
                // 0x17 = 23 gives field 5.
                s.marshal2(0x1700).marshalUInt(this.difficulties.Count);
                for (int i = 0; i < this.difficulties.Count; i++)
                {
                    s.marshal(this.difficulties[i]);
                }
            }
            if (this.isReset)
            {
                // Tag 0x18 = 24 is field 6 with kind 0, followed by the single byte 1; false is
                // not written, and unmarshal turns any non-zero value back into true.
                s.marshal1(0x18).marshal1(1);
            }
            if ((this.stageIds != null) && (this.stageIds.Count > 0))
            {
                // 0x1f = 31 gives field 7, placed after the flag so the fields stay in id order.
                s.marshal2(0x1f00).marshalUInt(this.stageIds.Count);
                for (int i = 0; i < this.stageIds.Count; i++)
                {
                    s.marshal(this.stageIds[i]);
                }
            }
            if ((this.maxScores != null) && (this.maxScores.Count > 0))
            {
                // 0x23 = 35 gives field 8.
                s.marshal2(0x2300).marshalUInt(this.maxScores.Count);
                for (int i = 0; i < this.maxScores.Count; i++)
                {
                    s.marshal(this.maxScores[i]);
                }
            }
            if (this.pIndex != 0)
            {
                // 0xf8 is field 62 (248 >> 2) with kind 0.
                s.marshal1(0xf8).marshal(this.pIndex);
            }
            // The zero byte ends the bean; unmarshal returns on field id 0.
            return s.marshal1(0);
        }

        public OctetsStream unmarshal(OctetsStream s)
        {
            // init recreates only the lists, so isReset and pIndex keep their current values when
            // the stream does not contain fields 6 or 62.
            this.init();
            for (;;)
            {
                int pos = s.unmarshalUInt1();
                // The low two bits are the value kind and pos >> 2 is the field id; for example
                // tag 0x0f yields field 3 with kind 3.
                int len = pos & 3;
                switch ((pos >> 2))
                {
                    case 0:
                        return s;

                    case 1:
                        {
                            // Clearing first means a repeated field 1 keeps only its last
                            // occurrence.
                            this.groups.Clear();
                            if (len == 3)
                            {
                                // A container has a second byte; if any bit above the low three is
                                // set, the field goes to unmarshalSkipVarSub and the list stays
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
                                    // Preallocation is capped at 0x10000: a count of 12 reserves
                                    // 12 slots, 100000 reserves 65536, and the list grows past
                                    // that as elements are added.
                                    this.groups.Capacity = (count < 0x10000) ? count : 0x10000;
                                    while (count > 0)
                                    {
                                        // Each int is read with len & 7 as its element kind, so a
                                        // writer may use an element kind other than the 0 that
                                        // marshal writes.
                                        this.groups.Add(s.unmarshalIntKV(len));
                                        count--;
                                    }
                                }
                            }
                            else
                            {
                                // A field 1 of non-container kind is skipped and groups stays
                                // empty.
                                s.unmarshalSkipVar(len);
                            }
                            break;
                        }
                    case 2:
                        {
                            // Field 2 (luck) is read the same way as field 1: container kind,
                            // element-kind byte, count, then that many ints.
                            this.luck.Clear();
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
                                    // Same 0x10000 preallocation cap as for groups.
                                    this.luck.Capacity = (count < 0x10000) ? count : 0x10000;
                                    while (count > 0)
                                    {
                                        this.luck.Add(s.unmarshalIntKV(len));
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
                        {
                            // Field 3 (nums) follows the same container layout and is cleared
                            // before refilling.
                            this.nums.Clear();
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
                                    // Capacity is capped at 65536 even when the count is larger.
                                    this.nums.Capacity = (count < 0x10000) ? count : 0x10000;
                                    while (count > 0)
                                    {
                                        this.nums.Add(s.unmarshalIntKV(len));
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
                    case 4:
                        {
                            // Field 4 (chambers) uses the same container decoding.
                            this.chambers.Clear();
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
                                    // Preallocation cap of 0x10000.
                                    this.chambers.Capacity = (count < 0x10000) ? count : 0x10000;
                                    while (count > 0)
                                    {
                                        this.chambers.Add(s.unmarshalIntKV(len));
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
                    case 5:
                        {
                            // Field 5 (difficulties) uses the same container decoding.
                            this.difficulties.Clear();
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
                                    // Preallocation cap of 0x10000.
                                    this.difficulties.Capacity = (count < 0x10000) ? count : 0x10000;
                                    while (count > 0)
                                    {
                                        this.difficulties.Add(s.unmarshalIntKV(len));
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
                    case 6:
                        // Any non-zero value becomes true, matching the byte 1 that marshal writes
                        // for field 6.
                        this.isReset = s.unmarshalInt(len) != 0;
                        break;

                    case 7:
                        {
                            // Field 7 (stageIds) uses the same container decoding.
                            this.stageIds.Clear();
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
                                    // Preallocation cap of 0x10000.
                                    this.stageIds.Capacity = (count < 0x10000) ? count : 0x10000;
                                    while (count > 0)
                                    {
                                        this.stageIds.Add(s.unmarshalIntKV(len));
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
                    case 8:
                        {
                            // Field 8 (maxScores) uses the same container decoding.
                            this.maxScores.Clear();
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
                                    // Preallocation cap of 0x10000.
                                    this.maxScores.Capacity = (count < 0x10000) ? count : 0x10000;
                                    while (count > 0)
                                    {
                                        this.maxScores.Add(s.unmarshalIntKV(len));
                                        count--;
                                    }
                                }
                            }
                            else
                            {
                                // A field 8 that is not a container is skipped and maxScores stays
                                // empty.
                                s.unmarshalSkipVar(len);
                            }
                            break;
                        }
                    case 0x3e:
                        this.pIndex = s.unmarshalInt(len);
                        break;

                    default:
                        // Field ids 9 to 61 and 63 are skipped by their kind.
                        s.unmarshalSkipVar(len);
                        break;
                }
            }
        }
    }
}
