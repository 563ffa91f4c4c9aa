/*
 * Holds the body of message type 82 and converts it to and from a tagged byte stream. The
 * constructors, assign and init always leave every list, both nested objects and errorCode
 * non-null, and marshal depends on that when it calls fishPoolLoot.marshal and mapItem.marshal and
 * reads errorCode.Length. marshal writes each non-zero or non-empty field as a header byte
 * followed by its value and ends with a zero byte; the header is the field id shifted left two
 * bits, with a two-bit kind in the low bits. unmarshal first calls init, then reads headers until
 * it meets that zero byte, dispatching on the field id and skipping ids it does not know.
 */
using System;
using System.Collections;
using System.Collections.Generic;
namespace LanraRel.Bean
{
	public class EnterStageRe : IBean
	{
		/// <summary>
		/// Returned by Type() to identify this message kind.
		/// </summary>
		public const int BEAN_TYPE = 82;
		/// <summary>
		/// Written under header 0xf8 (id 0x3e, kind 0) only when non-zero, the same id every bean
		/// here uses for it.
		/// </summary>
		public int pIndex = 0;
		public int retcode;
		/// <summary>
		/// pointInfoKeys and pointInfoValues are written and read as two independent fields (ids 2
		/// and 3), so any pairing by index between them has to be kept by the caller.
		/// </summary>
		public List<int> pointInfoKeys;
		public List<BornPointInfo> pointInfoValues;
		public int stageId;
		public int exp;
		public FishPoolLootInfo fishPoolLoot;
		public int difficulty;
		public int clockGet;
		public List<DropItemInfo> firstSuccessDropItems;
		public List<int> subStagePointKeys;
		public List<int> subStagePointValues;
		public List<StageMutexInfo> removedGroupIds;
		public List<GetOtherRoleAppearenceInfoRe> otherRoleAppearences;
		public MapItem mapItem;
		public int famNum;
		public int canTrade;
		public int mapWorkFamNum;
		public int teamFamNum;
		/// <summary>
		/// marshal reads Length without a null check; the constructors, assign and init all turn
		/// null into string.Empty.
		/// </summary>
		public string errorCode;

		/// <summary>
		/// Each collection argument is copied into a new list, so later changes to the caller's
		/// collections do not reach this object; a null collection gives an empty list.
		/// </summary>
		public EnterStageRe(int retcode, ICollection<int> pointInfoKeys, ICollection<BornPointInfo> pointInfoValues, int stageId, int exp, FishPoolLootInfo fishPoolLoot, int difficulty, int clockGet, ICollection<DropItemInfo> firstSuccessDropItems, ICollection<int> subStagePointKeys, ICollection<int> subStagePointValues, ICollection<StageMutexInfo> removedGroupIds, ICollection<GetOtherRoleAppearenceInfoRe> otherRoleAppearences, MapItem mapItem, int famNum, int canTrade, int mapWorkFamNum, int teamFamNum, string errorCode)
		{
			this.retcode = retcode;
			this.pointInfoKeys = new List<int>();
			if (null != pointInfoKeys)
			{
				this.pointInfoKeys.AddRange(pointInfoKeys);
			}
			this.pointInfoValues = new List<BornPointInfo>();
			if (null != pointInfoValues)
			{
				this.pointInfoValues.AddRange(pointInfoValues);
			}
			this.stageId = stageId;
			this.exp = exp;
			// The fishPoolLoot and mapItem fields start as fresh instances from create() and receive
			// a copy of the non-null arguments.
			this.fishPoolLoot = FishPoolLootInfo.create();
			if (null != fishPoolLoot)
			{
				this.fishPoolLoot.assign(ref fishPoolLoot);
			}
			this.difficulty = difficulty;
			this.clockGet = clockGet;
			this.firstSuccessDropItems = new List<DropItemInfo>();
			if (null != firstSuccessDropItems)
			{
				this.firstSuccessDropItems.AddRange(firstSuccessDropItems);
			}
			this.subStagePointKeys = new List<int>();
			if (null != subStagePointKeys)
			{
				this.subStagePointKeys.AddRange(subStagePointKeys);
			}
			this.subStagePointValues = new List<int>();
			if (null != subStagePointValues)
			{
				this.subStagePointValues.AddRange(subStagePointValues);
			}
			this.removedGroupIds = new List<StageMutexInfo>();
			if (null != removedGroupIds)
			{
				this.removedGroupIds.AddRange(removedGroupIds);
			}
			this.otherRoleAppearences = new List<GetOtherRoleAppearenceInfoRe>();
			if (null != otherRoleAppearences)
			{
				this.otherRoleAppearences.AddRange(otherRoleAppearences);
			}
			this.mapItem = MapItem.create();
			if (null != mapItem)
			{
				this.mapItem.assign(ref mapItem);
			}
			this.famNum = famNum;
			this.canTrade = canTrade;
			this.mapWorkFamNum = mapWorkFamNum;
			this.teamFamNum = teamFamNum;
			this.errorCode = (null != errorCode ? errorCode : string.Empty);
		}

		/// <summary>
		/// Scalars keep their default 0, so only the reference fields need allocating.
		/// </summary>
		public EnterStageRe()
		{
			pointInfoKeys = new List<int>();
			pointInfoValues = new List<BornPointInfo>();
			fishPoolLoot = FishPoolLootInfo.create();
			firstSuccessDropItems = new List<DropItemInfo>();
			subStagePointKeys = new List<int>();
			subStagePointValues = new List<int>();
			removedGroupIds = new List<StageMutexInfo>();
			otherRoleAppearences = new List<GetOtherRoleAppearenceInfoRe>();
			mapItem = MapItem.create();
			errorCode = string.Empty;
		}
		
		/// <summary>
		/// Clears in place and keeps the same list and nested instances, unlike init, which
		/// replaces them; lists a caller already holds stay attached and become empty.
		/// </summary>
		public void reset()
		{
			retcode = 0;
			pointInfoKeys.Clear();
			pointInfoValues.Clear();
			stageId = 0;
			exp = 0;
			fishPoolLoot.reset();
			difficulty = 0;
			clockGet = 0;
			firstSuccessDropItems.Clear();
			subStagePointKeys.Clear();
			subStagePointValues.Clear();
			removedGroupIds.Clear();
			otherRoleAppearences.Clear();
			mapItem.reset();
			famNum = 0;
			canTrade = 0;
			mapWorkFamNum = 0;
			teamFamNum = 0;
			errorCode = string.Empty;
		}

		/// <summary>
		/// Overwrites this object from b but keeps its own list and nested instances: each list is
		/// cleared and refilled, so it is never shared with b, and the nested objects copy through
		/// their own assign.
		/// </summary>
		public void assign(ref EnterStageRe b)
		{
			retcode = b.retcode;
			pointInfoKeys.Clear();
			if (null != b.pointInfoKeys)
			{
				pointInfoKeys.AddRange(b.pointInfoKeys);
			}
			pointInfoValues.Clear();
			if (null != b.pointInfoValues)
			{
				pointInfoValues.AddRange(b.pointInfoValues);
			}
			stageId = b.stageId;
			exp = b.exp;
			fishPoolLoot.assign(ref b.fishPoolLoot);
			difficulty = b.difficulty;
			clockGet = b.clockGet;
			firstSuccessDropItems.Clear();
			if (null != b.firstSuccessDropItems)
			{
				firstSuccessDropItems.AddRange(b.firstSuccessDropItems);
			}
			subStagePointKeys.Clear();
			if (null != b.subStagePointKeys)
			{
				subStagePointKeys.AddRange(b.subStagePointKeys);
			}
			subStagePointValues.Clear();
			if (null != b.subStagePointValues)
			{
				subStagePointValues.AddRange(b.subStagePointValues);
			}
			removedGroupIds.Clear();
			if (null != b.removedGroupIds)
			{
				removedGroupIds.AddRange(b.removedGroupIds);
			}
			otherRoleAppearences.Clear();
			if (null != b.otherRoleAppearences)
			{
				otherRoleAppearences.AddRange(b.otherRoleAppearences);
			}
			mapItem.assign(ref b.mapItem);
			famNum = b.famNum;
			canTrade = b.canTrade;
			mapWorkFamNum = b.mapWorkFamNum;
			teamFamNum = b.teamFamNum;
			errorCode = (null != b.errorCode ? b.errorCode : string.Empty);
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
			return this.pIndex;
		}
		
		public void setPIndex(int pIndex)
		{
			this.pIndex = pIndex;
		}
		
		/// <summary>
		/// 1&lt;&lt;16 is 65536.
		/// </summary>
		public int maxSize()
		{
			return 1<<16;
		}

		/// <summary>
		/// Swaps in new lists and nested objects instead of clearing them, so any list a caller
		/// took from this object earlier keeps its old contents; unmarshal depends on this for a
		/// clean start.
		/// </summary>
		public void init()
		{
			retcode = 0;
			stageId = 0;
			exp = 0;
			difficulty = 0;
			clockGet = 0;
			famNum = 0;
			canTrade = 0;
			mapWorkFamNum = 0;
			teamFamNum = 0;
			pointInfoKeys = new List<int>();
			pointInfoValues = new List<BornPointInfo>();
			fishPoolLoot = FishPoolLootInfo.create();
			firstSuccessDropItems = new List<DropItemInfo>();
			subStagePointKeys = new List<int>();
			subStagePointValues = new List<int>();
			removedGroupIds = new List<StageMutexInfo>();
			otherRoleAppearences = new List<GetOtherRoleAppearenceInfoRe>();
			mapItem = MapItem.create();
			errorCode = string.Empty;
		}
		
		public static EnterStageRe create()
		{
			EnterStageRe output = new EnterStageRe();
			return output;
		}
		
		/// <summary>
		/// Fields go out in ascending id order, each only when non-zero or non-empty, so a default
		/// object encodes to the single terminator byte. The kind bits follow the value type: 0 for
		/// ints, 1 for the string, 2 for nested beans and 3 for lists.
		/// </summary>
		public OctetsStream marshal(OctetsStream s)
		{
			if (0 != retcode) 
			{
				s.marshal1(0x4).marshal(retcode);
			}
			if (null != pointInfoKeys && pointInfoKeys.Count > 0) 
			{
				// Two-byte list header: 0x0b (id 2, kind 3), then element kind 0 for ints,
				// followed by the element count and the elements.
				s.marshal2(0xb00).marshalUInt(pointInfoKeys.Count);
				for (int i = 0; i < pointInfoKeys.Count; ++i)
				{
					s.marshal(pointInfoKeys[i]);
				}
			}
			if (null != pointInfoValues && pointInfoValues.Count > 0) 
			{
				// 0xf02 is id 3 with kind 3, and element kind 2 for nested beans.
				s.marshal2(0xf02).marshalUInt(pointInfoValues.Count);
				for (int i = 0; i < pointInfoValues.Count; ++i)
				{
					s.marshal(pointInfoValues[i]);
				}
			}
			if (0 != stageId) 
			{
				s.marshal1(0x10).marshal(stageId);
			}
			if (0 != exp) 
			{
				s.marshal1(0x14).marshal(exp);
			}
			{
				// Records the stream size, writes the tag and the bean, then rolls back if fewer
				// than 3 bytes were added; for example, a tag byte followed only by a 0 terminator
				// is 2 bytes and is removed.
				int ops = s.size();
				fishPoolLoot.marshal(s.marshal1(0x1a));
				if ((s.size() - ops) < 0x3)
				{
					s.resize(ops);
				}
			}
			if (0 != difficulty) 
			{
				s.marshal1(0x1c).marshal(difficulty);
			}
			if (0 != clockGet) 
			{
				s.marshal1(0x20).marshal(clockGet);
			}
			if (null != firstSuccessDropItems && firstSuccessDropItems.Count > 0) 
			{
				// 0x2702 is byte 0x27 (id 9, kind 3) with element kind 2; ids 0xa to 0xd below
				// follow the same layout.
				s.marshal2(0x2702).marshalUInt(firstSuccessDropItems.Count);
				for (int i = 0; i < firstSuccessDropItems.Count; ++i)
				{
					s.marshal(firstSuccessDropItems[i]);
				}
			}
			if (null != subStagePointKeys && subStagePointKeys.Count > 0) 
			{
				s.marshal2(0x2b00).marshalUInt(subStagePointKeys.Count);
				for (int i = 0; i < subStagePointKeys.Count; ++i)
				{
					s.marshal(subStagePointKeys[i]);
				}
			}
			if (null != subStagePointValues && subStagePointValues.Count > 0) 
			{
				s.marshal2(0x2f00).marshalUInt(subStagePointValues.Count);
				for (int i = 0; i < subStagePointValues.Count; ++i)
				{
					s.marshal(subStagePointValues[i]);
				}
			}
			if (null != removedGroupIds && removedGroupIds.Count > 0) 
			{
				s.marshal2(0x3302).marshalUInt(removedGroupIds.Count);
				for (int i = 0; i < removedGroupIds.Count; ++i)
				{
					s.marshal(removedGroupIds[i]);
				}
			}
			if (null != otherRoleAppearences && otherRoleAppearences.Count > 0) 
			{
				s.marshal2(0x3702).marshalUInt(otherRoleAppearences.Count);
				for (int i = 0; i < otherRoleAppearences.Count; ++i)
				{
					s.marshal(otherRoleAppearences[i]);
				}
			}
			{
				int ops = s.size();
				// Same rollback as fishPoolLoot, under header 0x3a (id 0xe, kind 2).
				mapItem.marshal(s.marshal1(0x3a));
				if ((s.size() - ops) < 0x3)
				{
					s.resize(ops);
				}
			}
			if (0 != famNum) 
			{
				s.marshal1(0x3c).marshal(famNum);
			}
			if (0 != canTrade) 
			{
				s.marshal1(0x40).marshal(canTrade);
			}
			if (0 != mapWorkFamNum) 
			{
				s.marshal1(0x44).marshal(mapWorkFamNum);
			}
			if (0 != teamFamNum) 
			{
				s.marshal1(0x48).marshal(teamFamNum);
			}
			if (errorCode.Length > 0)
			{
				// 0x51 is id 0x14 with kind 1, which unmarshal's case 0x14 reads.
				s.marshal1(0x51).marshal(errorCode);
			}
			if (0 != pIndex) 
			{
				s.marshal1(0xf8).marshal(pIndex);
			}
			// A zero header (id 0) ends the bean; unmarshal's case 0 returns when it reads it.
			return s.marshal1(0);
		}
		
		/// <summary>
		/// The low two bits of each header (name) give the encoding kind handed to the reader, and
		/// the rest select the field. Fields may arrive in any order, and a repeated field
		/// overwrites the earlier one; lists are cleared each time their id appears, so only the
		/// last occurrence survives.
		/// </summary>
		public OctetsStream unmarshal(OctetsStream s)
		{
			init();
			for (;;)
			{
				int head1 = s.unmarshalUInt1();
				int name = head1 & 0x3;
				switch (head1>>2)
				{
					case 0x0: 
						return s;
					case 0x1:
						retcode = s.unmarshalInt(name);
						break;
					case 0x2:
						pointInfoKeys.Clear();
						// A list field must arrive with kind 3; any other kind is skipped as a
						// value of that kind, and the list stays empty.
						if (0x3 != name)
						{
							s.unmarshalSkipVar(name);
						}
						else
						{
							// Second header byte: a value above 7 (name>>3 non-zero) is a layout
							// this field does not read and is skipped whole; otherwise its low
							// three bits are the element kind passed to unmarshalIntKV.
							name = s.unmarshalUInt1();
							if (0 != (name>>3))
							{
								s.unmarshalSkipVarSub(name);
							}
							else
							{
								name &= 0x7;
								int count = s.unmarshalUInt();
								// Pre-sizing trusts the claimed count only up to 0x10000 (65536);
								// a count of 100000 still reads 100000 elements, and the list
								// grows past the cap as needed.
								pointInfoKeys.Capacity = count < 0x10000 ? count : 0x10000;
								for (; count > 0; --count)
								{
									pointInfoKeys.Add(s.unmarshalIntKV(name));
								}
							}
						}
						break;
					case 0x3:
						pointInfoValues.Clear();
						if (0x3 != name)
						{
							s.unmarshalSkipVar(name);
						}
						else
						{
							name = s.unmarshalUInt1();
							if (0 != (name>>3))
							{
								s.unmarshalSkipVarSub(name);
							}
							else
							{
								name &= 0x7;
								int count = s.unmarshalUInt();
								pointInfoValues.Capacity = count < 0x10000 ? count : 0x10000;
								for (; count > 0; --count)
								{
									// Each element is decoded into a fresh BornPointInfo from
									// create().
									pointInfoValues.Add(s.unmarshalBeanKV(BornPointInfo.create(), name));
								}
							}
						}
						break;
					case 0x4:
						stageId = s.unmarshalInt(name);
						break;
					case 0x5:
						exp = s.unmarshalInt(name);
						break;
					case 0x6:
						// Decodes into the instance init just created instead of allocating
						// another.
						s.unmarshalBean(fishPoolLoot, name);
						break;
					case 0x7:
						difficulty = s.unmarshalInt(name);
						break;
					case 0x8:
						clockGet = s.unmarshalInt(name);
						break;
					case 0x9:
						firstSuccessDropItems.Clear();
						if (0x3 != name)
						{
							s.unmarshalSkipVar(name);
						}
						else
						{
							name = s.unmarshalUInt1();
							if (0 != (name>>3))
							{
								s.unmarshalSkipVarSub(name);
							}
							else
							{
								name &= 0x7;
								int count = s.unmarshalUInt();
								firstSuccessDropItems.Capacity = count < 0x10000 ? count : 0x10000;
								for (; count > 0; --count)
								{
									// Same list decoding as case 0x3, with a fresh DropItemInfo
									// for each element.
									firstSuccessDropItems.Add(s.unmarshalBeanKV(DropItemInfo.create(), name));
								}
							}
						}
						break;
					case 0xa:
						subStagePointKeys.Clear();
						if (0x3 != name)
						{
							s.unmarshalSkipVar(name);
						}
						else
						{
							name = s.unmarshalUInt1();
							if (0 != (name>>3))
							{
								s.unmarshalSkipVarSub(name);
							}
							else
							{
								name &= 0x7;
								int count = s.unmarshalUInt();
								subStagePointKeys.Capacity = count < 0x10000 ? count : 0x10000;
								for (; count > 0; --count)
								{
									subStagePointKeys.Add(s.unmarshalIntKV(name));
								}
							}
						}
						break;
					case 0xb:
						subStagePointValues.Clear();
						if (0x3 != name)
						{
							s.unmarshalSkipVar(name);
						}
						else
						{
							name = s.unmarshalUInt1();
							if (0 != (name>>3))
							{
								s.unmarshalSkipVarSub(name);
							}
							else
							{
								name &= 0x7;
								int count = s.unmarshalUInt();
								subStagePointValues.Capacity = count < 0x10000 ? count : 0x10000;
								for (; count > 0; --count)
								{
									subStagePointValues.Add(s.unmarshalIntKV(name));
								}
							}
						}
						break;
					case 0xc:
						removedGroupIds.Clear();
						if (0x3 != name)
						{
							s.unmarshalSkipVar(name);
						}
						else
						{
							name = s.unmarshalUInt1();
							if (0 != (name>>3))
							{
								s.unmarshalSkipVarSub(name);
							}
							else
							{
								name &= 0x7;
								int count = s.unmarshalUInt();
								removedGroupIds.Capacity = count < 0x10000 ? count : 0x10000;
								for (; count > 0; --count)
								{
									removedGroupIds.Add(s.unmarshalBeanKV(StageMutexInfo.create(), name));
								}
							}
						}
						break;
					case 0xd:
						otherRoleAppearences.Clear();
						if (0x3 != name)
						{
							s.unmarshalSkipVar(name);
						}
						else
						{
							name = s.unmarshalUInt1();
							if (0 != (name>>3))
							{
								s.unmarshalSkipVarSub(name);
							}
							else
							{
								name &= 0x7;
								int count = s.unmarshalUInt();
								otherRoleAppearences.Capacity = count < 0x10000 ? count : 0x10000;
								for (; count > 0; --count)
								{
									otherRoleAppearences.Add(s.unmarshalBeanKV(GetOtherRoleAppearenceInfoRe.create(), name));
								}
							}
						}
						break;
					case 0xe:
						// Like fishPoolLoot, fills the instance init created.
						s.unmarshalBean(mapItem, name);
						break;
					case 0xf:
						famNum = s.unmarshalInt(name);
						break;
					case 0x10:
						canTrade = s.unmarshalInt(name);
						break;
					case 0x11:
						mapWorkFamNum = s.unmarshalInt(name);
						break;
					case 0x12:
						teamFamNum = s.unmarshalInt(name);
						break;
					// No case exists for id 0x13, so that id falls through to default.
					case 0x14:
						errorCode = s.unmarshalString(name);
						break;
					case 0x3e:
						pIndex = s.unmarshalInt(name);
						break;
					// Unrecognised ids are passed over by their kind instead of ending the read.
					default:
						s.unmarshalSkipVar(name);
						break;
				}
			}
		}
	}
}
