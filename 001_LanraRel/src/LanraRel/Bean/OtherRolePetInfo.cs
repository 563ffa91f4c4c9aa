/*
 * Holds three int fields (masterPetId, slavePetId, fishId), nine lists and a pIndex, and converts
 * them to and from an OctetsStream in a tagged format. Three of the lists hold ints and six hold
 * beans such as PetInfo, BagItem and Spell. marshal writes fields in ascending field number from 1
 * to 12, then pIndex as field 62, then a zero terminator, and omits zero ints and empty lists.
 * unmarshal calls init and then dispatches on each tag's field number until it reads the zero tag,
 * so fields may arrive in any order and unknown ones are skipped. The constructors, reset and
 * assign only manage in-memory state and never touch a stream.
 */
using LanraRel;
using System;
using System.Collections.Generic;

namespace LanraRel.Bean
{
public class OtherRolePetInfo : IBean
{
    public const int BEAN_TYPE = 243;

    public int pIndex;

    /// <summary>
    /// Written as field 1 with kind 0, and only when non-zero; slavePetId uses field 2 and fishId
    /// field 7.
    /// </summary>
    public int masterPetId;
    public int slavePetId;
    /// <summary>
    /// petIds, petEquipPos and spellsId go out as fields 3, 5 and 10 with element kind 0; the bean
    /// lists use element kind 2.
    /// </summary>
    public List<int> petIds;
    public List<PetInfo> petInfos;
    public List<int> petEquipPos;
    public List<BagItem> petEquipItem;
    public int fishId;
    public List<PetGroup> petGroups;
    public List<PetBlessSpiritTransmission> petBless;
    public List<int> spellsId;
    public List<Spell> spells;
    public List<PetGroupEquip> petGroupEquips;

    /// <summary>
    /// Sets the three ints directly and copies each collection into a fresh list, treating null as
    /// empty; pIndex stays 0.
    /// </summary>
    public OtherRolePetInfo(int masterPetId, int slavePetId, ICollection<int> petIds, ICollection<PetInfo> petInfos, ICollection<int> petEquipPos, ICollection<BagItem> petEquipItem, int fishId, ICollection<PetGroup> petGroups, ICollection<PetBlessSpiritTransmission> petBless, ICollection<int> spellsId, ICollection<Spell> spells, ICollection<PetGroupEquip> petGroupEquips)
    {
        this.masterPetId = masterPetId;
        this.slavePetId = slavePetId;
        this.petIds = new List<int>();
        if (petIds != null)
        {
            this.petIds.AddRange(petIds);
        }

        this.petInfos = new List<PetInfo>();
        if (petInfos != null)
        {
            this.petInfos.AddRange(petInfos);
        }

        this.petEquipPos = new List<int>();
        if (petEquipPos != null)
        {
            this.petEquipPos.AddRange(petEquipPos);
        }

        this.petEquipItem = new List<BagItem>();
        if (petEquipItem != null)
        {
            this.petEquipItem.AddRange(petEquipItem);
        }

        this.fishId = fishId;
        this.petGroups = new List<PetGroup>();
        if (petGroups != null)
        {
            this.petGroups.AddRange(petGroups);
        }

        this.petBless = new List<PetBlessSpiritTransmission>();
        if (petBless != null)
        {
            this.petBless.AddRange(petBless);
        }

        this.spellsId = new List<int>();
        if (spellsId != null)
        {
            this.spellsId.AddRange(spellsId);
        }

        this.spells = new List<Spell>();
        if (spells != null)
        {
            this.spells.AddRange(spells);
        }

        this.petGroupEquips = new List<PetGroupEquip>();
        if (petGroupEquips != null)
        {
            this.petGroupEquips.AddRange(petGroupEquips);
        }
    }

    /// <summary>
    /// reset calls Clear on each list without a null check, so it depends on these lists starting
    /// non-null.
    /// </summary>
    public OtherRolePetInfo()
    {
        petIds = new List<int>();
        petInfos = new List<PetInfo>();
        petEquipPos = new List<int>();
        petEquipItem = new List<BagItem>();
        petGroups = new List<PetGroup>();
        petBless = new List<PetBlessSpiritTransmission>();
        spellsId = new List<int>();
        spells = new List<Spell>();
        petGroupEquips = new List<PetGroupEquip>();
    }

    /// <summary>
    /// Zeroes the three ints and clears every list in place; pIndex keeps its value.
    /// </summary>
    public void reset()
    {
        masterPetId = 0;
        slavePetId = 0;
        petIds.Clear();
        petInfos.Clear();
        petEquipPos.Clear();
        petEquipItem.Clear();
        fishId = 0;
        petGroups.Clear();
        petBless.Clear();
        spellsId.Clear();
        spells.Clear();
        petGroupEquips.Clear();
    }

    /// <summary>
    /// Copies the three ints and the contents of each of b's lists into this bean's own lists; a
    /// null list in b leaves the matching list here empty.
    /// </summary>
    public void assign(ref OtherRolePetInfo b)
    {
        masterPetId = b.masterPetId;
        slavePetId = b.slavePetId;
        petIds.Clear();
        if (b.petIds != null)
        {
            petIds.AddRange(b.petIds);
        }
        petInfos.Clear();
        if (b.petInfos != null)
        {
            petInfos.AddRange(b.petInfos);
        }
        petEquipPos.Clear();
        if (b.petEquipPos != null)
        {
            petEquipPos.AddRange(b.petEquipPos);
        }
        petEquipItem.Clear();
        if (b.petEquipItem != null)
        {
            petEquipItem.AddRange(b.petEquipItem);
        }
        fishId = b.fishId;
        petGroups.Clear();
        if (b.petGroups != null)
        {
            petGroups.AddRange(b.petGroups);
        }
        petBless.Clear();
        if (b.petBless != null)
        {
            petBless.AddRange(b.petBless);
        }
        spellsId.Clear();
        if (b.spellsId != null)
        {
            spellsId.AddRange(b.spellsId);
        }
        spells.Clear();
        if (b.spells != null)
        {
            spells.AddRange(b.spells);
        }
        petGroupEquips.Clear();
        if (b.petGroupEquips != null)
        {
            petGroupEquips.AddRange(b.petGroupEquips);
        }
    }

    public int Type() { return OtherRolePetInfo.BEAN_TYPE; }
    public int reType() { return 0; }
    public int initSize() { return 64; }

    public int getPIndex() { return pIndex; }
    public void setPIndex(int pIndex) { this.pIndex = pIndex; }
    public int maxSize() { return 1024; }

    /// <summary>
    /// Creates new lists rather than clearing them; the int fields are not touched here, so one
    /// absent from the stream keeps its prior value.
    /// </summary>
    public void init()
    {
        petIds = new List<int>();
        petInfos = new List<PetInfo>();
        petEquipPos = new List<int>();
        petEquipItem = new List<BagItem>();
        petGroups = new List<PetGroup>();
        petBless = new List<PetBlessSpiritTransmission>();
        spellsId = new List<int>();
        spells = new List<Spell>();
        petGroupEquips = new List<PetGroupEquip>();
    }

    /// <summary>
    /// A factory of the same form as PetInfo.create(), which unmarshal calls for each element it
    /// reads.
    /// </summary>
    public static OtherRolePetInfo create()
    {
        OtherRolePetInfo b = new OtherRolePetInfo();
        return b;
    }

    public OctetsStream marshal(OctetsStream os)
    {
        // 1 << 2 is 4, a tag with field 1 and kind 0; slavePetId's tag is 8 and fishId's is 28.
        if (this.masterPetId != 0) os.marshal1(1 << 2).marshal(this.masterPetId);
        if (this.slavePetId != 0) os.marshal1(2 << 2).marshal(this.slavePetId);
        if (petIds != null && petIds.Count > 0) // optional
        {
            // 3840 is 0x0F00: tag byte 0x0F gives field 3 (0x0F >> 2) with kind 3, and sub byte
            // 0x00 sets element kind 0 for ints.
            os.marshal2(3840);
            os.marshalUInt(petIds.Count);
            for (int i = 0; i < petIds.Count; i++)
            {
                os.marshal(petIds[i]);
            }
        }

        if (petInfos != null && petInfos.Count > 0) // optional
        {
            // 4866 is 0x1302: tag byte 0x13 (19) gives field 4 with kind 3, and sub byte 0x02
            // gives element kind 2, read back with unmarshalBeanKV.
            os.marshal2(4866);
            // The count comes before the elements, and unmarshal reads it with unmarshalUInt to
            // know how many follow.
            os.marshalUInt(petInfos.Count);
            for (int i = 0; i < petInfos.Count; i++)
            {
                os.marshal(petInfos[i]);
            }
        }

        if (petEquipPos != null && petEquipPos.Count > 0) // optional
        {
            // 5888 is 0x1700: field 5 (23 >> 2), kind 3, int elements.
            os.marshal2(5888);
            os.marshalUInt(petEquipPos.Count);
            for (int i = 0; i < petEquipPos.Count; i++)
            {
                os.marshal(petEquipPos[i]);
            }
        }

        if (petEquipItem != null && petEquipItem.Count > 0) // optional
        {
            // 6914 is 0x1B02: field 6 (27 >> 2), bean elements.
            os.marshal2(6914);
            os.marshalUInt(petEquipItem.Count);
            for (int i = 0; i < petEquipItem.Count; i++)
            {
                os.marshal(petEquipItem[i]);
            }
        }

        if (this.fishId != 0) os.marshal1(7 << 2).marshal(this.fishId);
        if (petGroups != null && petGroups.Count > 0) // optional
        {
            // 8962 is 0x2302: field 8 (35 >> 2); field 7 is the scalar fishId written just above.
            os.marshal2(8962);
            os.marshalUInt(petGroups.Count);
            for (int i = 0; i < petGroups.Count; i++)
            {
                os.marshal(petGroups[i]);
            }
        }

        if (petBless != null && petBless.Count > 0) // optional
        {
            // 9986 is 0x2702: field 9 (39 >> 2), bean elements.
            os.marshal2(9986);
            os.marshalUInt(petBless.Count);
            for (int i = 0; i < petBless.Count; i++)
            {
                os.marshal(petBless[i]);
            }
        }

        if (spellsId != null && spellsId.Count > 0) // optional
        {
            // 11008 is 0x2B00: field 10 (43 >> 2), int elements.
            os.marshal2(11008);
            os.marshalUInt(spellsId.Count);
            for (int i = 0; i < spellsId.Count; i++)
            {
                os.marshal(spellsId[i]);
            }
        }

        if (spells != null && spells.Count > 0) // optional
        {
            // 12034 is 0x2F02: field 11 (47 >> 2), bean elements.
            os.marshal2(12034);
            os.marshalUInt(spells.Count);
            for (int i = 0; i < spells.Count; i++)
            {
                os.marshal(spells[i]);
            }
        }

        if (petGroupEquips != null && petGroupEquips.Count > 0) // optional
        {
            // 13058 is 0x3302: field 12 (51 >> 2), the highest list field.
            os.marshal2(13058);
            os.marshalUInt(petGroupEquips.Count);
            for (int i = 0; i < petGroupEquips.Count; i++)
            {
                os.marshal(petGroupEquips[i]);
            }
        }

        // pIndex goes last, under field 62 (tag 248), outside the 1 to 12 range used by the data
        // fields.
        if (this.pIndex != 0) os.marshal1(62 << 2).marshal(this.pIndex);
        // The zero tag ends the bean; without it unmarshal would read on into whatever follows in
        // the stream.
        return os.marshal1(0);
    }

    public OctetsStream unmarshal(OctetsStream os)
    {
        // init runs first so the lists start empty even when the stream carries none of them.
        init();
        for (; ; )
        {
            // For tag 0x13, type becomes 3 and the field number 4.
            int tag = os.unmarshalUInt1();
            int type = tag & 0x3;
            switch (tag >> 2)
            {
                // The zero tag written at the end of marshal is the only way out of this loop.
                case 0: return os;

                // The int is decoded according to the tag's kind, which marshal writes as 0 for
                // scalars.
                case 1: this.masterPetId = os.unmarshalInt(type); break;
                case 2: this.slavePetId = os.unmarshalInt(type); break;
                case 3:
                    {
                        // Cleared before the kind check, so a second field 3 replaces the first
                        // list and a non-collection kind leaves it empty after skipping.
                        petIds.Clear();
                        if (type != 3)
                        {
                            os.unmarshalSkipVar(type);
                            break;
                        }

                        // Any bit above the low three of this sub byte means a shape this list
                        // does not read, and unmarshalSkipVarSub passes over it.
                        type = os.unmarshalUInt1();
                        int mtype = type >> 3;
                        if (mtype != 0)
                        {
                            os.unmarshalSkipVarSub(type);
                            break;
                        }

                        // The low three bits are the element kind: 0 for the int lists and 2 for
                        // the bean lists, as marshal writes them.
                        type &= 7;
                        int n = os.unmarshalUInt();
                        // Capacity is capped at 65536, so a count of 200000 starts at 65536 and
                        // grows while adding, while a count of 10 reserves exactly 10.
                        petIds.Capacity = n < 65536 ? n : 65536;
                        while (n-- > 0)
                        {
                            petIds.Add(os.unmarshalIntKV(type));
                        }

                        break;
                    }
                case 4:
                    {
                        petInfos.Clear();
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
                        petInfos.Capacity = n < 65536 ? n : 65536;
                        while (n-- > 0)
                        {
                            // Each element is read into a fresh PetInfo from create, so no
                            // instance is shared between entries.
                            petInfos.Add(os.unmarshalBeanKV(PetInfo.create(), type));
                        }

                        break;
                    }
                case 5:
                    {
                        petEquipPos.Clear();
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
                        petEquipPos.Capacity = n < 65536 ? n : 65536;
                        while (n-- > 0)
                        {
                            petEquipPos.Add(os.unmarshalIntKV(type));
                        }

                        break;
                    }
                case 6:
                    {
                        petEquipItem.Clear();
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
                        petEquipItem.Capacity = n < 65536 ? n : 65536;
                        while (n-- > 0)
                        {
                            // Same pattern with BagItem.create(); the element kind comes from the
                            // sub byte read above.
                            petEquipItem.Add(os.unmarshalBeanKV(BagItem.create(), type));
                        }

                        break;
                    }
                // fishId is field 7, a scalar placed between the collection fields 6 and 8.
                case 7: this.fishId = os.unmarshalInt(type); break;
                case 8:
                    {
                        petGroups.Clear();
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
                        petGroups.Capacity = n < 65536 ? n : 65536;
                        while (n-- > 0)
                        {
                            petGroups.Add(os.unmarshalBeanKV(PetGroup.create(), type));
                        }

                        break;
                    }
                case 9:
                    {
                        petBless.Clear();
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
                        petBless.Capacity = n < 65536 ? n : 65536;
                        while (n-- > 0)
                        {
                            petBless.Add(os.unmarshalBeanKV(PetBlessSpiritTransmission.create(), type));
                        }

                        break;
                    }
                case 10:
                    {
                        spellsId.Clear();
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
                        spellsId.Capacity = n < 65536 ? n : 65536;
                        while (n-- > 0)
                        {
                            spellsId.Add(os.unmarshalIntKV(type));
                        }

                        break;
                    }
                case 11:
                    {
                        spells.Clear();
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
                        spells.Capacity = n < 65536 ? n : 65536;
                        while (n-- > 0)
                        {
                            spells.Add(os.unmarshalBeanKV(Spell.create(), type));
                        }

                        break;
                    }
                case 12:
                    {
                        petGroupEquips.Clear();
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
                        petGroupEquips.Capacity = n < 65536 ? n : 65536;
                        while (n-- > 0)
                        {
                            petGroupEquips.Add(os.unmarshalBeanKV(PetGroupEquip.create(), type));
                        }

                        break;
                    }

                // pIndex comes back from field 62, the tag marshal writes last.
                case 62: this.pIndex = os.unmarshalInt(type); break;
                // A field number with no case, such as 13, is skipped by its kind so the rest of
                // the bean still reads.
                default: os.unmarshalSkipVar(type); break;
            }
        }
    }
}
}
