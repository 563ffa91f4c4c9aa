/*
 * Holds a list of int ids, a list of ClientGodStone beans and a pIndex, and converts them to and
 * from an OctetsStream in a tagged format. marshal writes each non-empty list as a tagged
 * collection, then pIndex if it is non-zero, then a zero byte that ends the bean. unmarshal first
 * calls init for fresh lists, then loops over tags until it reads that zero byte, filling the
 * field each tag names and skipping tags it does not know. Empty lists and a zero pIndex are never
 * written, so they read back the same as absent fields.
 */
using LanraRel;
using System;
using System.Collections.Generic;

namespace LanraRel.Bean
{
public class OtherRoleGodStoneInfo : IBean
{
    public const int BEAN_TYPE = 251;

    public int pIndex;

    public List<int> godStoneIds;
    public List<ClientGodStone> godStoneInfos;

    /// <summary>
    /// Copies each argument into a new list, so later changes to the passed collections do not
    /// change this bean's lists; a null argument yields an empty list.
    /// </summary>
    public OtherRoleGodStoneInfo(ICollection<int> godStoneIds, ICollection<ClientGodStone> godStoneInfos)
    {
        this.godStoneIds = new List<int>();
        if (godStoneIds != null)
        {
            this.godStoneIds.AddRange(godStoneIds);
        }

        this.godStoneInfos = new List<ClientGodStone>();
        if (godStoneInfos != null)
        {
            this.godStoneInfos.AddRange(godStoneInfos);
        }
    }

    public OtherRoleGodStoneInfo()
    {
        godStoneIds = new List<int>();
        godStoneInfos = new List<ClientGodStone>();
    }

    /// <summary>
    /// Empties the existing list objects in place, so other code holding them sees the change;
    /// pIndex keeps its value.
    /// </summary>
    public void reset()
    {
        godStoneIds.Clear();
        godStoneInfos.Clear();
    }

    /// <summary>
    /// Replaces this bean's list contents with b's; the list objects stay separate, but the
    /// elements are added as they are, without a deeper copy.
    /// </summary>
    public void assign(ref OtherRoleGodStoneInfo b)
    {
        godStoneIds.Clear();
        if (b.godStoneIds != null)
        {
            godStoneIds.AddRange(b.godStoneIds);
        }
        godStoneInfos.Clear();
        if (b.godStoneInfos != null)
        {
            godStoneInfos.AddRange(b.godStoneInfos);
        }
    }

    public int Type() { return OtherRoleGodStoneInfo.BEAN_TYPE; }
    public int reType() { return 0; }
    public int initSize() { return 64; }

    public int getPIndex() { return pIndex; }
    public void setPIndex(int pIndex) { this.pIndex = pIndex; }
    public int maxSize() { return 1024; }

    /// <summary>
    /// Unlike reset, swaps in new list objects, so lists handed out before a read keep their old
    /// contents.
    /// </summary>
    public void init()
    {
        godStoneIds = new List<int>();
        godStoneInfos = new List<ClientGodStone>();
    }

    public static OtherRoleGodStoneInfo create()
    {
        OtherRoleGodStoneInfo b = new OtherRoleGodStoneInfo();
        return b;
    }

    public OctetsStream marshal(OctetsStream os)
    {
        if (godStoneIds != null && godStoneIds.Count > 0) // optional
        {
            // 1792 is 0x0700, read back as tag byte 0x07 (field 0x07 >> 2 = 1, kind 0x07 & 3 = 3,
            // a collection) and then sub byte 0x00, whose element kind 0 sends each item through
            // unmarshalIntKV.
            os.marshal2(1792);
            os.marshalUInt(godStoneIds.Count);
            for (int i = 0; i < godStoneIds.Count; i++)
            {
                os.marshal(godStoneIds[i]);
            }
        }

        if (godStoneInfos != null && godStoneInfos.Count > 0) // optional
        {
            // 2818 is 0x0B02: tag byte 0x0B gives field 2 with kind 3, and sub byte 0x02 gives
            // element kind 2, matching the unmarshalBeanKV read in case 2.
            os.marshal2(2818);
            os.marshalUInt(godStoneInfos.Count);
            for (int i = 0; i < godStoneInfos.Count; i++)
            {
                os.marshal(godStoneInfos[i]);
            }
        }

        // 62 << 2 is 248, a tag with field 62 and kind 0, followed by the int.
        if (this.pIndex != 0) os.marshal1(62 << 2).marshal(this.pIndex);
        // This zero tag is what case 0 in unmarshal returns on.
        return os.marshal1(0);
    }

    public OctetsStream unmarshal(OctetsStream os)
    {
        init();
        for (; ; )
        {
            // The low two bits are the value kind and the rest is the field number; for 0x0B that
            // is kind 3, field 2.
            int tag = os.unmarshalUInt1();
            int type = tag & 0x3;
            switch (tag >> 2)
            {
                case 0: return os;

                case 1:
                    {
                        // Cleared before the kind check, so a repeated field replaces the earlier
                        // list and a field with the wrong kind leaves the list empty.
                        godStoneIds.Clear();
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
                        // Preallocation is capped, so n = 100000 starts at capacity 65536 and the
                        // list grows while adding.
                        godStoneIds.Capacity = n < 65536 ? n : 65536;
                        while (n-- > 0)
                        {
                            godStoneIds.Add(os.unmarshalIntKV(type));
                        }

                        break;
                    }
                case 2:
                    {
                        godStoneInfos.Clear();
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
                        godStoneInfos.Capacity = n < 65536 ? n : 65536;
                        while (n-- > 0)
                        {
                            godStoneInfos.Add(os.unmarshalBeanKV(ClientGodStone.create(), type));
                        }

                        break;
                    }

                case 62: this.pIndex = os.unmarshalInt(type); break;
                // A field number with no case, such as 3, is skipped by its kind so the rest of
                // the bean still reads.
                default: os.unmarshalSkipVar(type); break;
            }
        }
    }
}
}
