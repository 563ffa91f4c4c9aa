/*
 * Bundles several integers and lists of ints and beans into one message and converts it to and
 * from an OctetsStream as tagged fields closed by a zero byte. Each tag byte holds a field id in
 * its upper six bits and a kind in its low two. Lists use kind 3, followed by a second byte giving
 * the element kind, then a count and the elements. marshal writes fields in ascending id order and
 * omits zeros and empty lists. unmarshal first calls init to give every list a new empty instance,
 * then fills whatever fields arrive. pIndex travels as field 62 but is untouched by reset and
 * assign.
 */
using System.Collections;
using System.Collections.Generic;

namespace LanraRel.Bean
{
	public class SyncPetInfo : IBean
	{
		public const int BEAN_TYPE = 124;
		public int pIndex;
		/// <summary>
		/// Wire fields 1 and 2 (tags 4 and 8), each written only when nonzero.
		/// </summary>
		public int masterPetId;
		public int slavePetId;
		/// <summary>
		/// petIds, petPieceIds, petPieces and petEquipPos are fields 3, 5, 6 and 7, each sent as a
		/// list with element kind 0 and read back with unmarshalIntKV.
		/// </summary>
		public List<int> petIds;
		/// <summary>
		/// petInfos is field 4, and petEquipItem below is field 8. Both are bean lists with element
		/// kind 2.
		/// </summary>
		public List<PetInfo> petInfos;
		public List<int> petPieceIds;
		public List<int> petPieces;
		public List<int> petEquipPos;
		public List<BagItem> petEquipItem;
		/// <summary>
		/// fishId and restTimes are plain int fields 9 and 10.
		/// </summary>
		public int fishId;
		public int restTimes;
		/// <summary>
		/// petSpells and onceOwnedPetIds are int lists at fields 11 and 15.
		/// </summary>
		public List<int> petSpells;
		/// <summary>
		/// petGroups, petGroupSpells, petGroupEquips and petBless are bean lists at fields 12, 13,
		/// 14 and 16.
		/// </summary>
		public List<PetGroup> petGroups;
		public List<PetGroupSpell> petGroupSpells;
		public List<PetGroupEquip> petGroupEquips;
		public List<int> onceOwnedPetIds;
		public List<PetBlessSpiritTransmission> petBless;
		/// <summary>
		/// Field 20. Ids 17 to 19 have no case in unmarshal and are skipped like any unknown id.
		/// </summary>
		public int petVersion;
		
		/// <summary>
		/// Every collection argument is copied into a new list, and null gives an empty one, so the
		/// message never keeps the caller's collection objects. The five int arguments are stored
		/// directly, and pIndex is not set here.
		/// </summary>
		public SyncPetInfo(int masterPetId, int slavePetId, ICollection<int> petIds, ICollection<PetInfo> petInfos, ICollection<int> petPieceIds, ICollection<int> petPieces, ICollection<int> petEquipPos, ICollection<BagItem> petEquipItem, int fishId, int restTimes, ICollection<int> petSpells, ICollection<PetGroup> petGroups, ICollection<PetGroupSpell> petGroupSpells, ICollection<PetGroupEquip> petGroupEquips, ICollection<int> onceOwnedPetIds, ICollection<PetBlessSpiritTransmission> petBless, int petVersion)
		{
		    this.masterPetId = masterPetId;
		    this.slavePetId = slavePetId;
		    this.petIds = new List<int>();
		    if (null != petIds)
		    {
		        this.petIds.AddRange(petIds);
		    }
		    this.petInfos = new List<PetInfo>();
		    if (null != petInfos)
		    {
		        this.petInfos.AddRange(petInfos);
		    }
		    this.petPieceIds = new List<int>();
		    if (null != petPieceIds)
		    {
		        this.petPieceIds.AddRange(petPieceIds);
		    }
		    this.petPieces = new List<int>();
		    if (null != petPieces)
		    {
		        this.petPieces.AddRange(petPieces);
		    }
		    this.petEquipPos = new List<int>();
		    if (null != petEquipPos)
		    {
		        this.petEquipPos.AddRange(petEquipPos);
		    }
		    this.petEquipItem = new List<BagItem>();
		    if (null != petEquipItem)
		    {
		        this.petEquipItem.AddRange(petEquipItem);
		    }
		    this.fishId = fishId;
		    this.restTimes = restTimes;
		    this.petSpells = new List<int>();
		    if (null != petSpells)
		    {
		        this.petSpells.AddRange(petSpells);
		    }
		    this.petGroups = new List<PetGroup>();
		    if (null != petGroups)
		    {
		        this.petGroups.AddRange(petGroups);
		    }
		    this.petGroupSpells = new List<PetGroupSpell>();
		    if (null != petGroupSpells)
		    {
		        this.petGroupSpells.AddRange(petGroupSpells);
		    }
		    this.petGroupEquips = new List<PetGroupEquip>();
		    if (null != petGroupEquips)
		    {
		        this.petGroupEquips.AddRange(petGroupEquips);
		    }
		    this.onceOwnedPetIds = new List<int>();
		    if (null != onceOwnedPetIds)
		    {
		        this.onceOwnedPetIds.AddRange(onceOwnedPetIds);
		    }
		    this.petBless = new List<PetBlessSpiritTransmission>();
		    if (null != petBless)
		    {
		        this.petBless.AddRange(petBless);
		    }
		    this.petVersion = petVersion;
		}
		/// <summary>
		/// Allocates all twelve lists so that marshal, reset and assign can use them; the ints
		/// start at 0.
		/// </summary>
		public SyncPetInfo()
		{
		    petIds = new List<int>();
		    petInfos = new List<PetInfo>();
		    petPieceIds = new List<int>();
		    petPieces = new List<int>();
		    petEquipPos = new List<int>();
		    petEquipItem = new List<BagItem>();
		    petSpells = new List<int>();
		    petGroups = new List<PetGroup>();
		    petGroupSpells = new List<PetGroupSpell>();
		    petGroupEquips = new List<PetGroupEquip>();
		    onceOwnedPetIds = new List<int>();
		    petBless = new List<PetBlessSpiritTransmission>();
		}
		/// <summary>
		/// Clears the lists in place and zeros the five ints, leaving pIndex as it is. Because the
		/// list objects are kept, code still holding one of them sees it emptied.
		/// </summary>
		public void reset()
		{
		    masterPetId = 0;
		    slavePetId = 0;
		    petIds.Clear();
		    petInfos.Clear();
		    petPieceIds.Clear();
		    petPieces.Clear();
		    petEquipPos.Clear();
		    petEquipItem.Clear();
		    fishId = 0;
		    restTimes = 0;
		    petSpells.Clear();
		    petGroups.Clear();
		    petGroupSpells.Clear();
		    petGroupEquips.Clear();
		    onceOwnedPetIds.Clear();
		    petBless.Clear();
		    petVersion = 0;
		}
		/// <summary>
		/// Each list is cleared and refilled from b's, so this message keeps its own list objects.
		/// Element references are copied, not the elements, and a null list in b leaves the
		/// matching list here empty.
		/// </summary>
		public void assign(ref SyncPetInfo b)
		{
		    masterPetId = b.masterPetId;
		    slavePetId = b.slavePetId;
		    petIds.Clear();
		    if (null != b.petIds)
		    {
		        petIds.AddRange(b.petIds);
		    }
		    petInfos.Clear();
		    if (null != b.petInfos)
		    {
		        petInfos.AddRange(b.petInfos);
		    }
		    petPieceIds.Clear();
		    if (null != b.petPieceIds)
		    {
		        petPieceIds.AddRange(b.petPieceIds);
		    }
		    petPieces.Clear();
		    if (null != b.petPieces)
		    {
		        petPieces.AddRange(b.petPieces);
		    }
		    petEquipPos.Clear();
		    if (null != b.petEquipPos)
		    {
		        petEquipPos.AddRange(b.petEquipPos);
		    }
		    petEquipItem.Clear();
		    if (null != b.petEquipItem)
		    {
		        petEquipItem.AddRange(b.petEquipItem);
		    }
		    fishId = b.fishId;
		    restTimes = b.restTimes;
		    petSpells.Clear();
		    if (null != b.petSpells)
		    {
		        petSpells.AddRange(b.petSpells);
		    }
		    petGroups.Clear();
		    if (null != b.petGroups)
		    {
		        petGroups.AddRange(b.petGroups);
		    }
		    petGroupSpells.Clear();
		    if (null != b.petGroupSpells)
		    {
		        petGroupSpells.AddRange(b.petGroupSpells);
		    }
		    petGroupEquips.Clear();
		    if (null != b.petGroupEquips)
		    {
		        petGroupEquips.AddRange(b.petGroupEquips);
		    }
		    onceOwnedPetIds.Clear();
		    if (null != b.onceOwnedPetIds)
		    {
		        onceOwnedPetIds.AddRange(b.onceOwnedPetIds);
		    }
		    petBless.Clear();
		    if (null != b.petBless)
		    {
		        petBless.AddRange(b.petBless);
		    }
		    petVersion = b.petVersion;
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
			return 128 * 2;
		}
		
		/// <summary>
		/// Unlike reset, this replaces every list with a new instance, so lists taken from this
		/// object before unmarshal keep their old contents. The ints and pIndex are not changed
		/// here.
		/// </summary>
		public void init()
		{
		    petIds = new List<int>();
		    petInfos = new List<PetInfo>();
		    petPieceIds = new List<int>();
		    petPieces = new List<int>();
		    petEquipPos = new List<int>();
		    petEquipItem = new List<BagItem>();
		    petSpells = new List<int>();
		    petGroups = new List<PetGroup>();
		    petGroupSpells = new List<PetGroupSpell>();
		    petGroupEquips = new List<PetGroupEquip>();
		    onceOwnedPetIds = new List<int>();
		    petBless = new List<PetBlessSpiritTransmission>();
		}
		
		public static SyncPetInfo create() { SyncPetInfo v = new SyncPetInfo(); return v; }
		/// <summary>
		/// Fields go out in ascending id order. A zero int or a null or empty list writes nothing,
		/// which a newly created reader leaves at 0 or empty.
		/// </summary>
		public OctetsStream marshal(OctetsStream s)
		{
		    if (masterPetId != 0)
		    {
		        // Tag 4 is field 1 of kind 0 (4 >> 2 = 1, 4 & 3 = 0); tag 8 below is field 2.
		        s.marshal1(4).marshal(masterPetId);
		    }
		    if (slavePetId != 0)
		    {
		        s.marshal1(8).marshal(slavePetId);
		    }
		    if (null != petIds && petIds.Count > 0)
		    {
		        // 3840 is 0x0F00. The first byte 15 gives field 3 (15 >> 2) and kind 3 (15 & 3),
		        // and the second byte 0 is the element kind for the ints. The count and each value
		        // follow.
		        s.marshal2(3840).marshalUInt(petIds.Count);
		        for (int i = 0; i < petIds.Count; i++)
		        {
		            s.marshal(petIds[i]);
		        }
		    }
		    if (null != petInfos && petInfos.Count > 0)
		    {
		        // 4866 is 0x1302. Byte 19 gives field 4 with kind 3, and byte 2 marks bean
		        // elements, which are marshalled one after another.
		        s.marshal2(4866).marshalUInt(petInfos.Count);
		        for (int i = 0; i < petInfos.Count; i++)
		        {
		            s.marshal(petInfos[i]);
		        }
		    }
		    if (null != petPieceIds && petPieceIds.Count > 0)
		    {
		        // 5888 = 0x1700: byte 23 gives field 5, with int elements.
		        s.marshal2(5888).marshalUInt(petPieceIds.Count);
		        for (int i = 0; i < petPieceIds.Count; i++)
		        {
		            s.marshal(petPieceIds[i]);
		        }
		    }
		    if (null != petPieces && petPieces.Count > 0)
		    {
		        // 6912 = 0x1B00, field 6 (27 >> 2), int elements.
		        s.marshal2(6912).marshalUInt(petPieces.Count);
		        for (int i = 0; i < petPieces.Count; i++)
		        {
		            s.marshal(petPieces[i]);
		        }
		    }
		    if (null != petEquipPos && petEquipPos.Count > 0)
		    {
		        // 7936 = 0x1F00, field 7 (31 >> 2), int elements.
		        s.marshal2(7936).marshalUInt(petEquipPos.Count);
		        for (int i = 0; i < petEquipPos.Count; i++)
		        {
		            s.marshal(petEquipPos[i]);
		        }
		    }
		    if (null != petEquipItem && petEquipItem.Count > 0)
		    {
		        // 8962 = 0x2302. Byte 35 gives field 8, and element kind 2 for the BagItem beans.
		        s.marshal2(8962).marshalUInt(petEquipItem.Count);
		        for (int i = 0; i < petEquipItem.Count; i++)
		        {
		            s.marshal(petEquipItem[i]);
		        }
		    }
		    if (fishId != 0)
		    {
		        // 36 >> 2 = 9 and 36 & 3 = 0, so fishId is field 9; tag 40 below gives field 10.
		        s.marshal1(36).marshal(fishId);
		    }
		    if (restTimes != 0)
		    {
		        s.marshal1(40).marshal(restTimes);
		    }
		    if (null != petSpells && petSpells.Count > 0)
		    {
		        // 12032 = 0x2F00: byte 47 gives field 11 with int elements.
		        s.marshal2(12032).marshalUInt(petSpells.Count);
		        for (int i = 0; i < petSpells.Count; i++)
		        {
		            s.marshal(petSpells[i]);
		        }
		    }
		    if (null != petGroups && petGroups.Count > 0)
		    {
		        // 13058 = 0x3302, field 12 (51 >> 2), bean elements.
		        s.marshal2(13058).marshalUInt(petGroups.Count);
		        for (int i = 0; i < petGroups.Count; i++)
		        {
		            s.marshal(petGroups[i]);
		        }
		    }
		    if (null != petGroupSpells && petGroupSpells.Count > 0)
		    {
		        // 14082 = 0x3702, field 13 (55 >> 2), bean elements.
		        s.marshal2(14082).marshalUInt(petGroupSpells.Count);
		        for (int i = 0; i < petGroupSpells.Count; i++)
		        {
		            s.marshal(petGroupSpells[i]);
		        }
		    }
		    if (null != petGroupEquips && petGroupEquips.Count > 0)
		    {
		        // 15106 = 0x3B02, field 14 (59 >> 2), bean elements.
		        s.marshal2(15106).marshalUInt(petGroupEquips.Count);
		        for (int i = 0; i < petGroupEquips.Count; i++)
		        {
		            s.marshal(petGroupEquips[i]);
		        }
		    }
		    if (null != onceOwnedPetIds && onceOwnedPetIds.Count > 0)
		    {
		        // 16128 = 0x3F00, field 15 (63 >> 2), int elements.
		        s.marshal2(16128).marshalUInt(onceOwnedPetIds.Count);
		        for (int i = 0; i < onceOwnedPetIds.Count; i++)
		        {
		            s.marshal(onceOwnedPetIds[i]);
		        }
		    }
		    if (null != petBless && petBless.Count > 0)
		    {
		        // 17154 = 0x4302, field 16 (67 >> 2), bean elements.
		        s.marshal2(17154).marshalUInt(petBless.Count);
		        for (int i = 0; i < petBless.Count; i++)
		        {
		            s.marshal(petBless[i]);
		        }
		    }
		    if (petVersion != 0)
		    {
		        // 80 >> 2 = 20, which matches case 20 in unmarshal.
		        s.marshal1(80).marshal(petVersion);
		    }
		    
		    if (pIndex != 0)
		    {
		        // 248 >> 2 = 62, the id that unmarshal maps to pIndex.
		        s.marshal1(248).marshal(pIndex);
		    }
		    
		    // The zero byte reads as field 0, which ends the unmarshal loop.
		    return s.marshal1(0);
		}
		public OctetsStream unmarshal(OctetsStream s)
		{
		    // init swaps in new empty lists before reading. The int fields are not reset, so any
		    // that are absent from the stream keep their prior values.
		    init();
		    for (;;)
		    {
		        int head = s.unmarshalUInt1();
		        // The low two bits of the tag are the kind handed to each reader, and the
		        // remaining bits are the field id that the switch tests.
		        int headbyte = head & 0x03;
		        switch (head >> 2)
		        {
		        case 0:
		            return s;
		
		        // masterPetId:1
		        case 1:
		            masterPetId = s.unmarshalInt(headbyte);
		            break;
		        
		        // slavePetId:2
		        case 2:
		            slavePetId = s.unmarshalInt(headbyte);
		            break;
		        
		        case 3:
		            // Because the list is cleared after init, a field 3 that appears twice ends up
		            // holding only the later copy.
		            petIds.Clear();
		            // A field 3 whose kind is not 3 is skipped whole, and petIds stays empty.
		            if (headbyte != 3)
		            {
		                s.unmarshalSkipVar(headbyte);
		                break;
		            }
		            // This is the second header byte. Values with bits above the low three go to
		            // unmarshalSkipVarSub, leaving petIds empty.
		            headbyte = s.unmarshalUInt1();
		            if (headbyte >> 3 != 0)
		            {
		                s.unmarshalSkipVarSub(headbyte);
		                break;
		            }
		            // What remains is the element kind (0 for the ints that marshal writes),
		            // passed to unmarshalIntKV for every item.
		            headbyte &= 0x7;
		            {
		                int __vsize = s.unmarshalUInt();
		                // The capacity is capped at 65536 so a large count does not reserve memory
		                // up front. For example, a count of 70000 reserves 65536 slots and the
		                // list grows for the rest; a count of 0 adds nothing.
		                petIds.Capacity = __vsize < 65536 ? __vsize : 65536;
		                for (; __vsize > 0; __vsize--)
		                {
		                    petIds.Add(s.unmarshalIntKV(headbyte));
		                }
		            }
		            break;
		        
		        case 4:
		            // Same list layout as field 3, but each entry is decoded into a new PetInfo
		            // through unmarshalBeanKV.
		            petInfos.Clear();
		            if (headbyte != 3)
		            {
		                s.unmarshalSkipVar(headbyte);
		                break;
		            }
		            headbyte = s.unmarshalUInt1();
		            if (headbyte >> 3 != 0)
		            {
		                s.unmarshalSkipVarSub(headbyte);
		                break;
		            }
		            headbyte &= 0x7;
		            {
		                int __vsize = s.unmarshalUInt();
		                petInfos.Capacity = __vsize < 65536 ? __vsize : 65536;
		                for (; __vsize > 0; __vsize--)
		                {
		                    petInfos.Add(s.unmarshalBeanKV(PetInfo.create(), headbyte));
		                }
		            }
		            break;
		        
		        case 5:
		            // Fields 5, 6 and 7 repeat the int-list steps of field 3, each for its own
		            // list.
		            petPieceIds.Clear();
		            if (headbyte != 3)
		            {
		                s.unmarshalSkipVar(headbyte);
		                break;
		            }
		            headbyte = s.unmarshalUInt1();
		            if (headbyte >> 3 != 0)
		            {
		                s.unmarshalSkipVarSub(headbyte);
		                break;
		            }
		            headbyte &= 0x7;
		            {
		                int __vsize = s.unmarshalUInt();
		                petPieceIds.Capacity = __vsize < 65536 ? __vsize : 65536;
		                for (; __vsize > 0; __vsize--)
		                {
		                    petPieceIds.Add(s.unmarshalIntKV(headbyte));
		                }
		            }
		            break;
		        
		        case 6:
		            // Int list decoded as for field 3.
		            petPieces.Clear();
		            if (headbyte != 3)
		            {
		                s.unmarshalSkipVar(headbyte);
		                break;
		            }
		            headbyte = s.unmarshalUInt1();
		            if (headbyte >> 3 != 0)
		            {
		                s.unmarshalSkipVarSub(headbyte);
		                break;
		            }
		            headbyte &= 0x7;
		            {
		                int __vsize = s.unmarshalUInt();
		                petPieces.Capacity = __vsize < 65536 ? __vsize : 65536;
		                for (; __vsize > 0; __vsize--)
		                {
		                    petPieces.Add(s.unmarshalIntKV(headbyte));
		                }
		            }
		            break;
		        
		        case 7:
		            // Int list decoded as for field 3.
		            petEquipPos.Clear();
		            if (headbyte != 3)
		            {
		                s.unmarshalSkipVar(headbyte);
		                break;
		            }
		            headbyte = s.unmarshalUInt1();
		            if (headbyte >> 3 != 0)
		            {
		                s.unmarshalSkipVarSub(headbyte);
		                break;
		            }
		            headbyte &= 0x7;
		            {
		                int __vsize = s.unmarshalUInt();
		                petEquipPos.Capacity = __vsize < 65536 ? __vsize : 65536;
		                for (; __vsize > 0; __vsize--)
		                {
		                    petEquipPos.Add(s.unmarshalIntKV(headbyte));
		                }
		            }
		            break;
		        
		        case 8:
		            // Bean list like field 4, building a new BagItem for each entry.
		            petEquipItem.Clear();
		            if (headbyte != 3)
		            {
		                s.unmarshalSkipVar(headbyte);
		                break;
		            }
		            headbyte = s.unmarshalUInt1();
		            if (headbyte >> 3 != 0)
		            {
		                s.unmarshalSkipVarSub(headbyte);
		                break;
		            }
		            headbyte &= 0x7;
		            {
		                int __vsize = s.unmarshalUInt();
		                petEquipItem.Capacity = __vsize < 65536 ? __vsize : 65536;
		                for (; __vsize > 0; __vsize--)
		                {
		                    petEquipItem.Add(s.unmarshalBeanKV(BagItem.create(), headbyte));
		                }
		            }
		            break;
		        
		        // fishId:9
		        case 9:
		            fishId = s.unmarshalInt(headbyte);
		            break;
		        
		        // restTimes:10
		        case 10:
		            restTimes = s.unmarshalInt(headbyte);
		            break;
		        
		        case 11:
		            // Int list decoded the same way as field 3.
		            petSpells.Clear();
		            if (headbyte != 3)
		            {
		                s.unmarshalSkipVar(headbyte);
		                break;
		            }
		            headbyte = s.unmarshalUInt1();
		            if (headbyte >> 3 != 0)
		            {
		                s.unmarshalSkipVarSub(headbyte);
		                break;
		            }
		            headbyte &= 0x7;
		            {
		                int __vsize = s.unmarshalUInt();
		                petSpells.Capacity = __vsize < 65536 ? __vsize : 65536;
		                for (; __vsize > 0; __vsize--)
		                {
		                    petSpells.Add(s.unmarshalIntKV(headbyte));
		                }
		            }
		            break;
		        
		        case 12:
		            // Fields 12, 13, 14 and 16 follow the bean-list steps of field 4, and each
		            // element is a fresh instance from the matching create().
		            petGroups.Clear();
		            if (headbyte != 3)
		            {
		                s.unmarshalSkipVar(headbyte);
		                break;
		            }
		            headbyte = s.unmarshalUInt1();
		            if (headbyte >> 3 != 0)
		            {
		                s.unmarshalSkipVarSub(headbyte);
		                break;
		            }
		            headbyte &= 0x7;
		            {
		                int __vsize = s.unmarshalUInt();
		                petGroups.Capacity = __vsize < 65536 ? __vsize : 65536;
		                for (; __vsize > 0; __vsize--)
		                {
		                    petGroups.Add(s.unmarshalBeanKV(PetGroup.create(), headbyte));
		                }
		            }
		            break;
		        
		        case 13:
		            // Bean list as for field 12, with PetGroupSpell elements.
		            petGroupSpells.Clear();
		            if (headbyte != 3)
		            {
		                s.unmarshalSkipVar(headbyte);
		                break;
		            }
		            headbyte = s.unmarshalUInt1();
		            if (headbyte >> 3 != 0)
		            {
		                s.unmarshalSkipVarSub(headbyte);
		                break;
		            }
		            headbyte &= 0x7;
		            {
		                int __vsize = s.unmarshalUInt();
		                petGroupSpells.Capacity = __vsize < 65536 ? __vsize : 65536;
		                for (; __vsize > 0; __vsize--)
		                {
		                    petGroupSpells.Add(s.unmarshalBeanKV(PetGroupSpell.create(), headbyte));
		                }
		            }
		            break;
		        
		        case 14:
		            // Bean list as for field 12, with PetGroupEquip elements.
		            petGroupEquips.Clear();
		            if (headbyte != 3)
		            {
		                s.unmarshalSkipVar(headbyte);
		                break;
		            }
		            headbyte = s.unmarshalUInt1();
		            if (headbyte >> 3 != 0)
		            {
		                s.unmarshalSkipVarSub(headbyte);
		                break;
		            }
		            headbyte &= 0x7;
		            {
		                int __vsize = s.unmarshalUInt();
		                petGroupEquips.Capacity = __vsize < 65536 ? __vsize : 65536;
		                for (; __vsize > 0; __vsize--)
		                {
		                    petGroupEquips.Add(s.unmarshalBeanKV(PetGroupEquip.create(), headbyte));
		                }
		            }
		            break;
		        
		        case 15:
		            // Int list decoded as for field 3.
		            onceOwnedPetIds.Clear();
		            if (headbyte != 3)
		            {
		                s.unmarshalSkipVar(headbyte);
		                break;
		            }
		            headbyte = s.unmarshalUInt1();
		            if (headbyte >> 3 != 0)
		            {
		                s.unmarshalSkipVarSub(headbyte);
		                break;
		            }
		            headbyte &= 0x7;
		            {
		                int __vsize = s.unmarshalUInt();
		                onceOwnedPetIds.Capacity = __vsize < 65536 ? __vsize : 65536;
		                for (; __vsize > 0; __vsize--)
		                {
		                    onceOwnedPetIds.Add(s.unmarshalIntKV(headbyte));
		                }
		            }
		            break;
		        
		        case 16:
		            // Bean list as for field 12, with PetBlessSpiritTransmission elements.
		            petBless.Clear();
		            if (headbyte != 3)
		            {
		                s.unmarshalSkipVar(headbyte);
		                break;
		            }
		            headbyte = s.unmarshalUInt1();
		            if (headbyte >> 3 != 0)
		            {
		                s.unmarshalSkipVarSub(headbyte);
		                break;
		            }
		            headbyte &= 0x7;
		            {
		                int __vsize = s.unmarshalUInt();
		                petBless.Capacity = __vsize < 65536 ? __vsize : 65536;
		                for (; __vsize > 0; __vsize--)
		                {
		                    petBless.Add(s.unmarshalBeanKV(PetBlessSpiritTransmission.create(), headbyte));
		                }
		            }
		            break;
		        
		        // petVersion:20
		        case 20:
		            petVersion = s.unmarshalInt(headbyte);
		            break;
		        
		        case 62:
		            // Field 62 carries pIndex; marshal writes it last, just before the terminator.
		            pIndex = s.unmarshalInt(headbyte);
		            break;
		
		        default:
		            // Any other id, including 17 to 19, is skipped using its kind, so decoding
		            // continues with the next tag.
		            s.unmarshalSkipVar(headbyte);
		            break;
		        }
		    }
		}
	}
}
