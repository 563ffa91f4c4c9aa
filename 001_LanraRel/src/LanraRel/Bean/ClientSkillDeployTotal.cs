/*
 * Packs a list of skill deploy entries, a list of integer indexes and a name into a tagged record,
 * and rebuilds it from one. The name and pIndex use a one-byte tag with the field number in the
 * upper bits and the kind in the low two. Each non-empty list uses kind 3 followed by a second
 * byte for the element kind, then a count and the elements. unmarshal starts from init, reads tags
 * until a zero tag, and leaves a list empty when its header is not one it recognises. The
 * constructor and assign copy list contents instead of keeping the caller's list objects.
 */
namespace LanraRel.Bean
{
    using LanraRel;
    using System;
    using System.Collections.Generic;

    public class ClientSkillDeployTotal : IBean
    {
        public const int BEAN_TYPE = 0xab;
        public int pIndex;
        /// <summary>
        /// Written as nested beans (element kind 2) and read back as SkillDeployInfo through
        /// unmarshalBeanKV.
        /// </summary>
        public List<SkillDeployInfo> skillDeployValues;
        public List<int> skillDeployIndexs;
        public string deployName;

        /// <summary>
        /// A null collection gives an empty list and a null name an empty string; the given
        /// collections are copied, so later changes to them do not reach this object.
        /// </summary>
        public ClientSkillDeployTotal(ICollection<SkillDeployInfo> skillDeployValues, ICollection<int> skillDeployIndexs, string deployName)
        {
            this.skillDeployValues = new List<SkillDeployInfo>();
            if (skillDeployValues != null)
            {
                this.skillDeployValues.AddRange(skillDeployValues);
            }
            this.skillDeployIndexs = new List<int>();
            if (skillDeployIndexs != null)
            {
                this.skillDeployIndexs.AddRange(skillDeployIndexs);
            }
            this.deployName = (deployName != null) ? deployName : string.Empty;
        }

        public ClientSkillDeployTotal()
        {
            this.skillDeployValues = new List<SkillDeployInfo>();
            this.skillDeployIndexs = new List<int>();
            this.deployName = string.Empty;
        }

        public void reset()
        {
            this.skillDeployValues.Clear();
            this.skillDeployIndexs.Clear();
            this.deployName = string.Empty;
        }

        /// <summary>
        /// Clears and refills the existing lists instead of replacing them, adding b's elements as
        /// they are; pIndex is not copied.
        /// </summary>
        public void assign(ref ClientSkillDeployTotal b)
        {
            this.skillDeployValues.Clear();
            if (b.skillDeployValues != null)
            {
                this.skillDeployValues.AddRange(b.skillDeployValues);
            }
            this.skillDeployIndexs.Clear();
            if (b.skillDeployIndexs != null)
            {
                this.skillDeployIndexs.AddRange(b.skillDeployIndexs);
            }
            this.deployName = (b.deployName != null) ? b.deployName : string.Empty;
        }

        public int Type()
        {
            return 0xab;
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

        public void init()
        {
            this.skillDeployValues = new List<SkillDeployInfo>();
            this.skillDeployIndexs = new List<int>();
            this.deployName = string.Empty;
        }

        public static ClientSkillDeployTotal create()
        {
            ClientSkillDeployTotal total = new ClientSkillDeployTotal();
            return total;
        }

        public OctetsStream marshal(OctetsStream s)
        {
            // 0x702 pairs tag 0x07 (field 1, kind 3) with element kind 2, the two bytes that case
            // 1 of unmarshal reads, followed by the count and each element. A null or empty list
            // writes nothing.
            if ((this.skillDeployValues != null) && (this.skillDeployValues.Count > 0))
            {
                s.marshal2(0x702).marshalUInt(this.skillDeployValues.Count);
                int count = this.skillDeployValues.Count;
                int index = 0;
                while (index < count)
                {
                    s.marshal(this.skillDeployValues[index]);
                    index++;
                }
            }
            if ((this.skillDeployIndexs != null) && (this.skillDeployIndexs.Count > 0))
            {
                // 0xb00 is tag 0x0b (field 2, kind 3) with element kind 0 for plain integers.
                s.marshal2(0xb00).marshalUInt(this.skillDeployIndexs.Count);
                int count = this.skillDeployIndexs.Count;
                int index = 0;
                while (index < count)
                {
                    s.marshal(this.skillDeployIndexs[index]);
                    index++;
                }
            }
            if (this.deployName.Length > 0)
            {
                // Tag 13 is field 3, kind 1; an empty name is left out.
                s.marshal1(13).marshal(this.deployName);
            }
            if (this.pIndex != 0)
            {
                s.marshal1(0xf8).marshal(this.pIndex);
            }
            // Zero tag closes the record.
            return s.marshal1(0);
        }

        public OctetsStream unmarshal(OctetsStream s)
        {
            this.init();
            while (true)
            {
                int tag = s.unmarshalUInt1();
                int type = tag & 3;
                int field = tag >> 2;
                switch (field)
                {
                    case 0:
                        return s;

                    case 1:
                        // Clearing here makes a repeated field 1 replace the earlier entries
                        // instead of adding to them.
                        this.skillDeployValues.Clear();
                        // Only kind 3 is a list; any other kind under field 1 is skipped whole and
                        // the list stays empty.
                        if (type == 3)
                        {
                            type = s.unmarshalUInt1();
                            // The second byte must have zero upper bits for a plain list, and its
                            // low three bits are the element kind; any other byte sends the value
                            // to unmarshalSkipVarSub.
                            if ((type >> 3) == 0)
                            {
                                type &= 7;
                                int valueCount = s.unmarshalUInt();
                                // The count only sizes the preallocation, capped at 0x10000
                                // (65536): a count of 100000 reserves 65536 slots, but the loop
                                // still reads all 100000 elements and the list grows.
                                this.skillDeployValues.Capacity = (valueCount < 0x10000) ? valueCount : 0x10000;
                                while (valueCount > 0)
                                {
                                    // Each element is decoded into a fresh SkillDeployInfo from
                                    // create().
                                    this.skillDeployValues.Add((SkillDeployInfo) s.unmarshalBeanKV((IBean) SkillDeployInfo.create(), type));
                                    valueCount--;
                                }
                            }
                            else
                            {
                                s.unmarshalSkipVarSub(type);
                            }
                        }
                        else
                        {
                            s.unmarshalSkipVar(type);
                        }
                        break;

                    case 2:
                        // Same list layout as field 1, but each element is an integer read with
                        // unmarshalIntKV.
                        this.skillDeployIndexs.Clear();
                        if (type == 3)
                        {
                            type = s.unmarshalUInt1();
                            if ((type >> 3) == 0)
                            {
                                type &= 7;
                                int indexCount = s.unmarshalUInt();
                                // Same 0x10000 cap on the preallocation as above.
                                this.skillDeployIndexs.Capacity = (indexCount < 0x10000) ? indexCount : 0x10000;
                                while (indexCount > 0)
                                {
                                    this.skillDeployIndexs.Add(s.unmarshalIntKV(type));
                                    indexCount--;
                                }
                            }
                            else
                            {
                                s.unmarshalSkipVarSub(type);
                            }
                        }
                        else
                        {
                            s.unmarshalSkipVar(type);
                        }
                        break;

                    case 3:
                        // Field 3 is the name, read with whatever kind the tag gave.
                        this.deployName = s.unmarshalString(type);
                        break;

                    default:
                        // Field 62 is pIndex; testing it inside default has the same effect as a
                        // separate case.
                        if (field == 0x3e)
                        {
                            this.pIndex = s.unmarshalInt(type);
                        }
                        else
                        {
                            s.unmarshalSkipVar(type);
                        }
                        break;
                }
            }
        }
    }
}
