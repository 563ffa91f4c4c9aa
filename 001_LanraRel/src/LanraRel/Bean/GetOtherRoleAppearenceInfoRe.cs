/*
 * Holds a role id, two equipment lists, combat power, six nested info beans, attribute id and
 * value lists, several int ids, two costume lists, a flag and a stage number, and converts them to
 * and from an OctetsStream. marshal writes fields 1 to 19 in ascending order and leaves out zero,
 * false and empty values. It then writes pIndex as field 62 and a zero terminator. unmarshal loops
 * over header bytes and dispatches on the field number. Nested beans are read back into the
 * instances that init creates, so init must run before any field is read.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using LanraRel;
using LanraRel.Bean;

namespace LanraRel.Bean
{
	public class GetOtherRoleAppearenceInfoRe : IBean
	{
		public const int BEAN_TYPE = 240;
		public int pIndex;
		public long rid;
		public List<int> equip_positions;
		public List<BagItem> equips;
		public long combatPower;
		public RoleInfo roleInfo;
		public OtherRolePetInfo petInfo;
		public OtherRoleSkillInfo skillInfo;
		public GuildSimpleInfo guildInfo;
		public OtherRoleGodStoneInfo godStoneInfo;
		public OtherRoleArsenalInfo arsenalInfo;
		public List<int> attrIds;
		public List<long> attrValues;
		public int gsId;
		public int mapLayer;
		public int equipedTitleId;
		public List<int> equipedCostumeIds;
		public List<int> isShowCostumeGrids;
		public bool isShowCostumeAll;
		public int maxTeamFamStage;
		
		/// <summary>
		/// The nested info parameters are stored as given; a null one gives a fresh empty bean.
		/// </summary>
		public GetOtherRoleAppearenceInfoRe(long rid, ICollection<int> equip_positions, ICollection<BagItem> equips, long combatPower, RoleInfo roleInfo, OtherRolePetInfo petInfo, OtherRoleSkillInfo skillInfo, GuildSimpleInfo guildInfo, OtherRoleGodStoneInfo godStoneInfo, OtherRoleArsenalInfo arsenalInfo, ICollection<int> attrIds, ICollection<long> attrValues, int gsId, int mapLayer, int equipedTitleId, ICollection<int> equipedCostumeIds, ICollection<int> isShowCostumeGrids, bool isShowCostumeAll, int maxTeamFamStage)
		{
			this.rid = rid;
			// Every list is copied from its collection, so no list is shared with the caller; a
			// null collection gives an empty list.
			this.equip_positions = new List<int>();
			if (equip_positions != null) {
				this.equip_positions.AddRange(equip_positions);
			}
			this.equips = new List<BagItem>();
			if (equips != null) {
				this.equips.AddRange(equips);
			}
			this.combatPower = combatPower;
			this.roleInfo = roleInfo ?? RoleInfo.create();
			this.petInfo = petInfo ?? OtherRolePetInfo.create();
			this.skillInfo = skillInfo ?? OtherRoleSkillInfo.create();
			this.guildInfo = guildInfo ?? GuildSimpleInfo.create();
			this.godStoneInfo = godStoneInfo ?? OtherRoleGodStoneInfo.create();
			this.arsenalInfo = arsenalInfo ?? OtherRoleArsenalInfo.create();
			this.attrIds = new List<int>();
			if (attrIds != null) {
				this.attrIds.AddRange(attrIds);
			}
			this.attrValues = new List<long>();
			if (attrValues != null) {
				this.attrValues.AddRange(attrValues);
			}
			this.gsId = gsId;
			this.mapLayer = mapLayer;
			this.equipedTitleId = equipedTitleId;
			this.equipedCostumeIds = new List<int>();
			if (equipedCostumeIds != null) {
				this.equipedCostumeIds.AddRange(equipedCostumeIds);
			}
			this.isShowCostumeGrids = new List<int>();
			if (isShowCostumeGrids != null) {
				this.isShowCostumeGrids.AddRange(isShowCostumeGrids);
			}
			this.isShowCostumeAll = isShowCostumeAll;
			this.maxTeamFamStage = maxTeamFamStage;
		}
		/// <summary>
		/// Creates every list and nested bean so that reset, assign and unmarshal can use them
		/// without null checks.
		/// </summary>
		public GetOtherRoleAppearenceInfoRe()
		{
			equip_positions = new List<int>();
			equips = new List<BagItem>();
			roleInfo = RoleInfo.create();
			petInfo = OtherRolePetInfo.create();
			skillInfo = OtherRoleSkillInfo.create();
			guildInfo = GuildSimpleInfo.create();
			godStoneInfo = OtherRoleGodStoneInfo.create();
			arsenalInfo = OtherRoleArsenalInfo.create();
			attrIds = new List<int>();
			attrValues = new List<long>();
			equipedCostumeIds = new List<int>();
			isShowCostumeGrids = new List<int>();
		}
		/// <summary>
		/// Clears the lists and resets the nested beans in place, keeping the same objects; pIndex
		/// is not touched.
		/// </summary>
		public void reset()
		{
			rid = 0;
			equip_positions.Clear();
			equips.Clear();
			combatPower = 0;
			roleInfo.reset();
			petInfo.reset();
			skillInfo.reset();
			guildInfo.reset();
			godStoneInfo.reset();
			arsenalInfo.reset();
			attrIds.Clear();
			attrValues.Clear();
			gsId = 0;
			mapLayer = 0;
			equipedTitleId = 0;
			equipedCostumeIds.Clear();
			isShowCostumeGrids.Clear();
			isShowCostumeAll = false;
			maxTeamFamStage = 0;
		}
		/// <summary>
		/// Lists are refilled from b. Each nested bean takes b's values through its own assign, so
		/// this bean keeps its own nested instances. pIndex is not copied.
		/// </summary>
		public void assign(ref GetOtherRoleAppearenceInfoRe b)
		{
			rid = b.rid;
			equip_positions.Clear();
			if (b.equip_positions != null) {
				equip_positions.AddRange(b.equip_positions);
			}
			equips.Clear();
			if (b.equips != null) {
				equips.AddRange(b.equips);
			}
			combatPower = b.combatPower;
			roleInfo.assign(ref b.roleInfo);
			petInfo.assign(ref b.petInfo);
			skillInfo.assign(ref b.skillInfo);
			guildInfo.assign(ref b.guildInfo);
			godStoneInfo.assign(ref b.godStoneInfo);
			arsenalInfo.assign(ref b.arsenalInfo);
			attrIds.Clear();
			if (b.attrIds != null) {
				attrIds.AddRange(b.attrIds);
			}
			attrValues.Clear();
			if (b.attrValues != null) {
				attrValues.AddRange(b.attrValues);
			}
			gsId = b.gsId;
			mapLayer = b.mapLayer;
			equipedTitleId = b.equipedTitleId;
			equipedCostumeIds.Clear();
			if (b.equipedCostumeIds != null) {
				equipedCostumeIds.AddRange(b.equipedCostumeIds);
			}
			isShowCostumeGrids.Clear();
			if (b.isShowCostumeGrids != null) {
				isShowCostumeGrids.AddRange(b.isShowCostumeGrids);
			}
			isShowCostumeAll = b.isShowCostumeAll;
			maxTeamFamStage = b.maxTeamFamStage;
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
			return 10 * 1024;
		}
		/// <summary>
		/// Replaces the lists and nested beans but leaves rid, combatPower and the other scalars as
		/// they are. Unmarshal into a used instance therefore keeps any scalar the stream omits.
		/// </summary>
		public void init()
		{
			equip_positions = new List<int>();
			equips = new List<BagItem>();
			roleInfo = RoleInfo.create();
			petInfo = OtherRolePetInfo.create();
			skillInfo = OtherRoleSkillInfo.create();
			guildInfo = GuildSimpleInfo.create();
			godStoneInfo = OtherRoleGodStoneInfo.create();
			arsenalInfo = OtherRoleArsenalInfo.create();
			attrIds = new List<int>();
			attrValues = new List<long>();
			equipedCostumeIds = new List<int>();
			isShowCostumeGrids = new List<int>();
		}
		public static GetOtherRoleAppearenceInfoRe create()
		{
			GetOtherRoleAppearenceInfoRe self = new GetOtherRoleAppearenceInfoRe();
			return self;
		}
		
		public OctetsStream marshal(OctetsStream _os_)
		{
			if (rid != 0) {
				_os_.marshal1(4).marshal(rid);
			}
			if (equip_positions != null && equip_positions.Count > 0) {
				// 2816 is 0x0B00, which is field 2 with tag 3 and element kind 0.
				_os_.marshal2(2816).marshalUInt(equip_positions.Count);
				for (int _idx0_ = 0; _idx0_ < equip_positions.Count; ++_idx0_) {
					_os_.marshal(equip_positions[_idx0_]);
				}
			}
			if (equips != null && equips.Count > 0) {
				// 3842 is 0x0F02, which is field 3 with element kind 2; that kind matches the
				// unmarshalBeanKV read of each BagItem.
				_os_.marshal2(3842).marshalUInt(equips.Count);
					for(int _idx0_ = 0; _idx0_ < equips.Count; ++_idx0_) {
						_os_.marshal(equips[_idx0_]);
					}
			}
			if (combatPower != 0) {
				// 16 is 4 << 2, which is field 4 with tag 0.
				_os_.marshal1(16).marshal(combatPower);
			}
			{
				// The size before the header is saved so that an empty nested bean can be dropped.
				// 22 is 5 << 2 | 2, field 5 with tag 2, which case 5 reads with unmarshalBean. If
				// the header plus the nested output add fewer than 3 bytes (just the header and a
				// one-byte terminator), the stream is cut back to _mask_.
				int _mask_ = _os_.size();
				roleInfo.marshal(_os_.marshal1(22));
				if (_os_.size() - _mask_ < 3) {
					_os_.resize(_mask_);
				}
			}
			{
				// The same pattern is used for petInfo as field 6 (26 = 6 << 2 | 2). The next
				// blocks use 30, 34, 38 and 42 for fields 7 to 10.
				int _mask_ = _os_.size();
				petInfo.marshal(_os_.marshal1(26));
				if (_os_.size() - _mask_ < 3) {
					_os_.resize(_mask_);
				}
			}
			{
				int _mask_ = _os_.size();
				skillInfo.marshal(_os_.marshal1(30));
				if (_os_.size() - _mask_ < 3) {
					_os_.resize(_mask_);
				}
			}
			{
				int _mask_ = _os_.size();
				guildInfo.marshal(_os_.marshal1(34));
				if (_os_.size() - _mask_ < 3) {
					_os_.resize(_mask_);
				}
			}
			{
				int _mask_ = _os_.size();
				godStoneInfo.marshal(_os_.marshal1(38));
				if (_os_.size() - _mask_ < 3) {
					_os_.resize(_mask_);
				}
			}
			{
				int _mask_ = _os_.size();
				arsenalInfo.marshal(_os_.marshal1(42));
				if (_os_.size() - _mask_ < 3) {
					_os_.resize(_mask_);
				}
			}
			if (attrIds != null && attrIds.Count > 0) {
				// 12032 is 0x2F00. 0x2F >> 2 gives field 11, with tag 3 and element kind 0.
				_os_.marshal2(12032).marshalUInt(attrIds.Count);
				for (int _idx0_ = 0; _idx0_ < attrIds.Count; ++_idx0_) {
					_os_.marshal(attrIds[_idx0_]);
				}
			}
			if (attrValues != null && attrValues.Count > 0) {
				// 13056 is 0x3300, which is field 12; its elements are read back with
				// unmarshalLongKV.
				_os_.marshal2(13056).marshalUInt(attrValues.Count);
				for (int _idx0_ = 0; _idx0_ < attrValues.Count; ++_idx0_) {
					_os_.marshal(attrValues[_idx0_]);
				}
			}
			if (gsId != 0) {
				// 52, 56 and 60 are fields 13, 14 and 15, each shifted left by 2 with tag 0.
				_os_.marshal1(52).marshal(gsId);
			}
			if (mapLayer != 0) {
				_os_.marshal1(56).marshal(mapLayer);
			}
			if (equipedTitleId != 0) {
				_os_.marshal1(60).marshal(equipedTitleId);
			}
			if (equipedCostumeIds != null && equipedCostumeIds.Count > 0) {
				// 17152 is 0x4300, which is field 16; 18176 below is 0x4700, which is field 17.
				_os_.marshal2(17152).marshalUInt(equipedCostumeIds.Count);
				for (int _idx0_ = 0; _idx0_ < equipedCostumeIds.Count; ++_idx0_) {
					_os_.marshal(equipedCostumeIds[_idx0_]);
				}
			}
			if (isShowCostumeGrids != null && isShowCostumeGrids.Count > 0) {
				_os_.marshal2(18176).marshalUInt(isShowCostumeGrids.Count);
				for (int _idx0_ = 0; _idx0_ < isShowCostumeGrids.Count; ++_idx0_) {
					_os_.marshal(isShowCostumeGrids[_idx0_]);
				}
			}
			if (isShowCostumeAll) {
				// 72 is field 18. true is sent as the single byte 1, and false is left out
				// entirely.
				_os_.marshal1(72).marshal1(1);
			}
			if (maxTeamFamStage != 0) {
				// 76 is 19 << 2, which is field 19.
				_os_.marshal1(76).marshal(maxTeamFamStage);
			}

			// Field 62 (248 = 62 << 2) is written last, just before the zero terminator.
			if (pIndex != 0) {
				_os_.marshal1(248).marshal(pIndex);
			}
			return _os_.marshal1(0);
		}
		public OctetsStream unmarshal(OctetsStream _os_)
		{
			// Fresh lists and nested beans mean that list and bean fields absent from the stream
			// come back empty.
			init();
			for (;;) {
				int _toff_ = _os_.unmarshalUInt1();
				int _tag_ = _toff_ & 3;
				switch (_toff_ >> 2) {
				case 0:
					return _os_;
				case 1:
					rid = _os_.unmarshalLong(_tag_);
					break;
				case 2:
				{
					// Clearing first means a repeated field replaces the list. A non-list tag, or
					// a sub byte with bits above the low three, skips the value and leaves the
					// list empty.
					equip_positions.Clear();
					if(_tag_ != 3) {
						_os_.unmarshalSkipVar(_tag_);
						break;
					}
					_tag_ = _os_.unmarshalUInt1();
					if ((_tag_ >> 3) != 0) {
						_os_.unmarshalSkipVarSub(_tag_);
						break;
					}
					_tag_ &= 7;
					int _size_ = _os_.unmarshalUInt();
					// Capacity is capped at 65536, but all _size_ elements are still added. A
					// count of 3, for example, reserves exactly 3 slots.
					equip_positions.Capacity = _size_ < 65536 ? _size_ : 65536;
					for (; _size_ > 0; --_size_) {
						equip_positions.Add(_os_.unmarshalIntKV(_tag_));
					}
					break;
				}
				case 3:
				{
					equips.Clear();
					if(_tag_ != 3) {
						_os_.unmarshalSkipVar(_tag_);
						break;
					}
					_tag_ = _os_.unmarshalUInt1();
					if ((_tag_ >> 3) != 0) {
						_os_.unmarshalSkipVarSub(_tag_);
						break;
					}
					_tag_ &= 7;
					int _size_ = _os_.unmarshalUInt();
					equips.Capacity = _size_ < 65536 ? _size_ : 65536;
					for (; _size_ > 0; --_size_) {
						equips.Add(_os_.unmarshalBeanKV(BagItem.create(), _tag_));
					}
					break;
				}
				case 4:
					combatPower = _os_.unmarshalLong(_tag_);
					break;
				case 5:
					// unmarshalBean fills the roleInfo instance that init created rather than
					// making a new one.
					_os_.unmarshalBean(roleInfo, _tag_);
					break;
				case 6:
					_os_.unmarshalBean(petInfo, _tag_);
					break;
				case 7:
					_os_.unmarshalBean(skillInfo, _tag_);
					break;
				case 8:
					_os_.unmarshalBean(guildInfo, _tag_);
					break;
				case 9:
					_os_.unmarshalBean(godStoneInfo, _tag_);
					break;
				case 10:
					_os_.unmarshalBean(arsenalInfo, _tag_);
					break;
				case 11:
				{
					attrIds.Clear();
					if(_tag_ != 3) {
						_os_.unmarshalSkipVar(_tag_);
						break;
					}
					_tag_ = _os_.unmarshalUInt1();
					if ((_tag_ >> 3) != 0) {
						_os_.unmarshalSkipVarSub(_tag_);
						break;
					}
					_tag_ &= 7;
					int _size_ = _os_.unmarshalUInt();
					attrIds.Capacity = _size_ < 65536 ? _size_ : 65536;
					for (; _size_ > 0; --_size_) {
						attrIds.Add(_os_.unmarshalIntKV(_tag_));
					}
					break;
				}
				case 12:
				{
					attrValues.Clear();
					if(_tag_ != 3) {
						_os_.unmarshalSkipVar(_tag_);
						break;
					}
					_tag_ = _os_.unmarshalUInt1();
					if ((_tag_ >> 3) != 0) {
						_os_.unmarshalSkipVarSub(_tag_);
						break;
					}
					_tag_ &= 7;
					int _size_ = _os_.unmarshalUInt();
					attrValues.Capacity = _size_ < 65536 ? _size_ : 65536;
					for (; _size_ > 0; --_size_) {
						// attrValues holds longs, so each element is read with unmarshalLongKV
						// using the kind taken from the sub byte.
						attrValues.Add(_os_.unmarshalLongKV(_tag_));
					}
					break;
				}
				case 13:
					gsId = _os_.unmarshalInt(_tag_);
					break;
				case 14:
					mapLayer = _os_.unmarshalInt(_tag_);
					break;
				case 15:
					equipedTitleId = _os_.unmarshalInt(_tag_);
					break;
				case 16:
				{
					equipedCostumeIds.Clear();
					if(_tag_ != 3) {
						_os_.unmarshalSkipVar(_tag_);
						break;
					}
					_tag_ = _os_.unmarshalUInt1();
					if ((_tag_ >> 3) != 0) {
						_os_.unmarshalSkipVarSub(_tag_);
						break;
					}
					_tag_ &= 7;
					int _size_ = _os_.unmarshalUInt();
					equipedCostumeIds.Capacity = _size_ < 65536 ? _size_ : 65536;
					for (; _size_ > 0; --_size_) {
						equipedCostumeIds.Add(_os_.unmarshalIntKV(_tag_));
					}
					break;
				}
				case 17:
				{
					isShowCostumeGrids.Clear();
					if(_tag_ != 3) {
						_os_.unmarshalSkipVar(_tag_);
						break;
					}
					_tag_ = _os_.unmarshalUInt1();
					if ((_tag_ >> 3) != 0) {
						_os_.unmarshalSkipVarSub(_tag_);
						break;
					}
					_tag_ &= 7;
					int _size_ = _os_.unmarshalUInt();
					isShowCostumeGrids.Capacity = _size_ < 65536 ? _size_ : 65536;
					for (; _size_ > 0; --_size_) {
						isShowCostumeGrids.Add(_os_.unmarshalIntKV(_tag_));
					}
					break;
				}
				case 18:
					// Any nonzero value counts as true.
					isShowCostumeAll = (_os_.unmarshalInt(_tag_) != 0);
					break;
				case 19:
					maxTeamFamStage = _os_.unmarshalInt(_tag_);
					break;
				case 62:
					pIndex = _os_.unmarshalInt(_tag_);
					break;
				// Unknown field numbers are skipped so that the loop can still reach the zero
				// terminator.
				default:
					_os_.unmarshalSkipVar(_tag_);
					break;
				}
			}
		}
	}
	// class GetOtherRoleAppearenceInfoRe
} // namespace LanraRel.Bean
