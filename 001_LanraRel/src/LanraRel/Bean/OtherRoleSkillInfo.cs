/*
 * Holds six lists (five of ints and one of ClientSkillDeployTotal beans), a usedIndex and a
 * pIndex, and converts them to and from an OctetsStream in a tagged format. marshal writes fields
 * 3, 4, 5, 7, 8, 9 and 10 in that order, skipping empty lists and a zero usedIndex, then pIndex as
 * field 62, then a zero terminator. unmarshal calls init and dispatches on each tag's field number
 * until the zero tag, so fields may arrive in any order. Field numbers 1, 2 and 6 have no case
 * here, so tags carrying them fall to default and are skipped.
 */
using LanraRel;
using System;
using System.Collections.Generic;

namespace LanraRel.Bean
{
public class OtherRoleSkillInfo : IBean
{
    public const int BEAN_TYPE = 244;

    public int pIndex;

    /// <summary>
    /// skillIds, skillLevels, selfSpellsId and selfSpellsStar go on the stream as fields 3, 4, 5
    /// and 7, each with int elements.
    /// </summary>
    public List<int> skillIds;
    public List<int> skillLevels;
    public List<int> selfSpellsId;
    public List<int> selfSpellsStar;
    /// <summary>
    /// Field 8 on the stream, the only list here with bean elements (element kind 2).
    /// </summary>
    public List<ClientSkillDeployTotal> skillDeployTotals;
    /// <summary>
    /// Field 9, written as a plain int only when non-zero.
    /// </summary>
    public int usedIndex;
    /// <summary>
    /// Field 10, with int elements.
    /// </summary>
    public List<int> skillDeployTotalIndexs;

    /// <summary>
    /// Copies each collection into a fresh list, treating null as empty, and sets usedIndex; pIndex
    /// stays 0.
    /// </summary>
    public OtherRoleSkillInfo(ICollection<int> skillIds, ICollection<int> skillLevels, ICollection<int> selfSpellsId, ICollection<int> selfSpellsStar, ICollection<ClientSkillDeployTotal> skillDeployTotals, int usedIndex, ICollection<int> skillDeployTotalIndexs)
    {
        this.skillIds = new List<int>();
        if (skillIds != null)
        {
            this.skillIds.AddRange(skillIds);
        }

        this.skillLevels = new List<int>();
        if (skillLevels != null)
        {
            this.skillLevels.AddRange(skillLevels);
        }

        this.selfSpellsId = new List<int>();
        if (selfSpellsId != null)
        {
            this.selfSpellsId.AddRange(selfSpellsId);
        }

        this.selfSpellsStar = new List<int>();
        if (selfSpellsStar != null)
        {
            this.selfSpellsStar.AddRange(selfSpellsStar);
        }

        this.skillDeployTotals = new List<ClientSkillDeployTotal>();
        if (skillDeployTotals != null)
        {
            this.skillDeployTotals.AddRange(skillDeployTotals);
        }

        this.usedIndex = usedIndex;
        this.skillDeployTotalIndexs = new List<int>();
        if (skillDeployTotalIndexs != null)
        {
            this.skillDeployTotalIndexs.AddRange(skillDeployTotalIndexs);
        }
    }

    public OtherRoleSkillInfo()
    {
        skillIds = new List<int>();
        skillLevels = new List<int>();
        selfSpellsId = new List<int>();
        selfSpellsStar = new List<int>();
        skillDeployTotals = new List<ClientSkillDeployTotal>();
        skillDeployTotalIndexs = new List<int>();
    }

    /// <summary>
    /// Clears every list in place and zeroes usedIndex; pIndex keeps its value.
    /// </summary>
    public void reset()
    {
        skillIds.Clear();
        skillLevels.Clear();
        selfSpellsId.Clear();
        selfSpellsStar.Clear();
        skillDeployTotals.Clear();
        usedIndex = 0;
        skillDeployTotalIndexs.Clear();
    }

    /// <summary>
    /// Copies usedIndex and the contents of b's lists into this bean's own lists; a null list in b
    /// leaves the matching list here empty.
    /// </summary>
    public void assign(ref OtherRoleSkillInfo b)
    {
        skillIds.Clear();
        if (b.skillIds != null)
        {
            skillIds.AddRange(b.skillIds);
        }
        skillLevels.Clear();
        if (b.skillLevels != null)
        {
            skillLevels.AddRange(b.skillLevels);
        }
        selfSpellsId.Clear();
        if (b.selfSpellsId != null)
        {
            selfSpellsId.AddRange(b.selfSpellsId);
        }
        selfSpellsStar.Clear();
        if (b.selfSpellsStar != null)
        {
            selfSpellsStar.AddRange(b.selfSpellsStar);
        }
        skillDeployTotals.Clear();
        if (b.skillDeployTotals != null)
        {
            skillDeployTotals.AddRange(b.skillDeployTotals);
        }
        usedIndex = b.usedIndex;
        skillDeployTotalIndexs.Clear();
        if (b.skillDeployTotalIndexs != null)
        {
            skillDeployTotalIndexs.AddRange(b.skillDeployTotalIndexs);
        }
    }

    public int Type() { return OtherRoleSkillInfo.BEAN_TYPE; }
    public int reType() { return 0; }
    public int initSize() { return 64; }

    public int getPIndex() { return pIndex; }
    public void setPIndex(int pIndex) { this.pIndex = pIndex; }
    public int maxSize() { return 1024; }

    /// <summary>
    /// This gives fresh lists before a read. usedIndex and pIndex read back as 0 unless the
    /// stream carries them.
    /// </summary>
    public void init()
    {
        usedIndex = 0;
        pIndex = 0;
        // New lists rather than Clear, so lists taken from this bean before a read keep their old
        // contents.
        skillIds = new List<int>();
        skillLevels = new List<int>();
        selfSpellsId = new List<int>();
        selfSpellsStar = new List<int>();
        skillDeployTotals = new List<ClientSkillDeployTotal>();
        skillDeployTotalIndexs = new List<int>();
    }

    public static OtherRoleSkillInfo create()
    {
        OtherRoleSkillInfo b = new OtherRoleSkillInfo();
        return b;
    }

    public OctetsStream marshal(OctetsStream os)
    {
        if (skillIds != null && skillIds.Count > 0) // optional
        {
            // 3840 is 0x0F00: tag byte 0x0F gives field 3 with kind 3, and sub byte 0x00 gives int
            // elements.
            os.marshal2(3840);
            os.marshalUInt(skillIds.Count);
            for (int i = 0; i < skillIds.Count; i++)
            {
                os.marshal(skillIds[i]);
            }
        }

        if (skillLevels != null && skillLevels.Count > 0) // optional
        {
            // 4864 is 0x1300: field 4 with int elements; the same tag byte with sub byte 0x02
            // would mean bean elements.
            os.marshal2(4864);
            os.marshalUInt(skillLevels.Count);
            for (int i = 0; i < skillLevels.Count; i++)
            {
                os.marshal(skillLevels[i]);
            }
        }

        if (selfSpellsId != null && selfSpellsId.Count > 0) // optional
        {
            // 5888 is 0x1700: field 5 (23 >> 2), int elements.
            os.marshal2(5888);
            os.marshalUInt(selfSpellsId.Count);
            for (int i = 0; i < selfSpellsId.Count; i++)
            {
                os.marshal(selfSpellsId[i]);
            }
        }

        if (selfSpellsStar != null && selfSpellsStar.Count > 0) // optional
        {
            // 7936 is 0x1F00: tag byte 31 gives field 7 (31 >> 2) and kind 3 (31 & 3).
            os.marshal2(7936);
            os.marshalUInt(selfSpellsStar.Count);
            for (int i = 0; i < selfSpellsStar.Count; i++)
            {
                os.marshal(selfSpellsStar[i]);
            }
        }

        if (skillDeployTotals != null && skillDeployTotals.Count > 0) // optional
        {
            // 8962 is 0x2302: field 8 (35 >> 2), element kind 2 for the ClientSkillDeployTotal
            // beans.
            os.marshal2(8962);
            os.marshalUInt(skillDeployTotals.Count);
            for (int i = 0; i < skillDeployTotals.Count; i++)
            {
                os.marshal(skillDeployTotals[i]);
            }
        }

        // 9 << 2 is 36, a tag with field 9 and kind 0.
        if (this.usedIndex != 0) os.marshal1(9 << 2).marshal(this.usedIndex);
        if (skillDeployTotalIndexs != null && skillDeployTotalIndexs.Count > 0) // optional
        {
            // 11008 is 0x2B00: field 10 (43 >> 2), int elements.
            os.marshal2(11008);
            os.marshalUInt(skillDeployTotalIndexs.Count);
            for (int i = 0; i < skillDeployTotalIndexs.Count; i++)
            {
                os.marshal(skillDeployTotalIndexs[i]);
            }
        }

        if (this.pIndex != 0) os.marshal1(62 << 2).marshal(this.pIndex);
        // The zero tag is what case 0 in unmarshal returns on; without it the read would run on
        // into the next data.
        return os.marshal1(0);
    }

    public OctetsStream unmarshal(OctetsStream os)
    {
        // init runs first so every list starts empty and usedIndex is 0 when the stream lacks
        // them.
        init();
        for (; ; )
        {
            // The low two bits are the kind and the rest is the field number; tag 0x1F gives kind
            // 3 and field 7.
            int tag = os.unmarshalUInt1();
            int type = tag & 0x3;
            switch (tag >> 2)
            {
                case 0: return os;

                case 3:
                    {
                        // Cleared before the kind check, so a repeated field 3 replaces the
                        // earlier list and a wrong kind leaves it empty after skipping.
                        skillIds.Clear();
                        if (type != 3)
                        {
                            os.unmarshalSkipVar(type);
                            break;
                        }

                        // Any bit above the low three of this sub byte marks a shape the list does
                        // not read, and the whole value is skipped.
                        type = os.unmarshalUInt1();
                        int mtype = type >> 3;
                        if (mtype != 0)
                        {
                            os.unmarshalSkipVarSub(type);
                            break;
                        }

                        type &= 7;
                        int n = os.unmarshalUInt();
                        // Preallocation is capped, so a count of 70000 reserves 65536 up front and
                        // the list grows while adding.
                        skillIds.Capacity = n < 65536 ? n : 65536;
                        while (n-- > 0)
                        {
                            skillIds.Add(os.unmarshalIntKV(type));
                        }

                        break;
                    }
                case 4:
                    {
                        skillLevels.Clear();
                        if (type != 3)
                        {
                            os.unmarshalSkipVar(type);
                            break;
                        }

                        type = os.unmarshalUInt1();
                        int mtype = type >> 3;
                        if (mtype != 0)
                        {
                            os.unmarshalSkipVarSub(type);
                            break;
                        }

                        type &= 7;
                        int n = os.unmarshalUInt();
                        skillLevels.Capacity = n < 65536 ? n : 65536;
                        while (n-- > 0)
                        {
                            skillLevels.Add(os.unmarshalIntKV(type));
                        }

                        break;
                    }
                case 5:
                    {
                        selfSpellsId.Clear();
                        if (type != 3)
                        {
                            os.unmarshalSkipVar(type);
                            break;
                        }

                        type = os.unmarshalUInt1();
                        int mtype = type >> 3;
                        if (mtype != 0)
                        {
                            os.unmarshalSkipVarSub(type);
                            break;
                        }

                        type &= 7;
                        int n = os.unmarshalUInt();
                        selfSpellsId.Capacity = n < 65536 ? n : 65536;
                        while (n-- > 0)
                        {
                            selfSpellsId.Add(os.unmarshalIntKV(type));
                        }

                        break;
                    }
                case 7:
                    {
                        selfSpellsStar.Clear();
                        if (type != 3)
                        {
                            os.unmarshalSkipVar(type);
                            break;
                        }

                        type = os.unmarshalUInt1();
                        int mtype = type >> 3;
                        if (mtype != 0)
                        {
                            os.unmarshalSkipVarSub(type);
                            break;
                        }

                        type &= 7;
                        int n = os.unmarshalUInt();
                        selfSpellsStar.Capacity = n < 65536 ? n : 65536;
                        while (n-- > 0)
                        {
                            selfSpellsStar.Add(os.unmarshalIntKV(type));
                        }

                        break;
                    }
                case 8:
                    {
                        skillDeployTotals.Clear();
                        if (type != 3)
                        {
                            os.unmarshalSkipVar(type);
                            break;
                        }

                        type = os.unmarshalUInt1();
                        int mtype = type >> 3;
                        if (mtype != 0)
                        {
                            os.unmarshalSkipVarSub(type);
                            break;
                        }

                        type &= 7;
                        int n = os.unmarshalUInt();
                        skillDeployTotals.Capacity = n < 65536 ? n : 65536;
                        while (n-- > 0)
                        {
                            // Each element is read into a fresh instance from
                            // ClientSkillDeployTotal.create(), using the element kind from the sub
                            // byte.
                            skillDeployTotals.Add(os.unmarshalBeanKV(ClientSkillDeployTotal.create(), type));
                        }

                        break;
                    }
                // usedIndex is decoded according to the tag's kind, which marshal writes as 0.
                case 9: this.usedIndex = os.unmarshalInt(type); break;
                case 10:
                    {
                        skillDeployTotalIndexs.Clear();
                        if (type != 3)
                        {
                            os.unmarshalSkipVar(type);
                            break;
                        }

                        type = os.unmarshalUInt1();
                        int mtype = type >> 3;
                        if (mtype != 0)
                        {
                            os.unmarshalSkipVarSub(type);
                            break;
                        }

                        type &= 7;
                        int n = os.unmarshalUInt();
                        skillDeployTotalIndexs.Capacity = n < 65536 ? n : 65536;
                        while (n-- > 0)
                        {
                            skillDeployTotalIndexs.Add(os.unmarshalIntKV(type));
                        }

                        break;
                    }

                // pIndex comes back from field 62, the tag marshal writes last.
                case 62: this.pIndex = os.unmarshalInt(type); break;
                // Tags for field 6, or any other number without a case, are skipped by their kind
                // so the rest of the bean still reads.
                default: os.unmarshalSkipVar(type); break;
            }
        }
    }
}
}
