/*
 * Describes a role as shown to others and moves it through an OctetsStream. The data covers id,
 * equipment slots and items, level, career, gender, name, pet and fish ids, look, fighting
 * capacity, creation time, skills, server, title, guild, and costume display settings. Scalars and
 * strings are written only when non-zero or non-empty, and the four lists use the container
 * format. skillInfo is nested as a bean that is dropped when it adds under 3 bytes, and the
 * boolean is written as one byte. Both constructors and init give the object its own lists and
 * OtherRoleSkillInfo; assign copies into them, and unmarshal starts from new ones.
 */
using System;
using LanraRel.Bean;
using System.Collections.Generic;

namespace LanraRel.Bean
{
	// 角色外观信息
	public class RoleShowInfo : IBean
	{
		public const int BEAN_TYPE = 62;

		/// <summary>
		/// Sent as field 62 (tag 248); reset, assign and init do not change it.
		/// </summary>
		public int pIndex;

		// roleId
		public long rid;
		// 装备格子
		public List<int> equip_positions;
		// 装备列表
		public List<BagItem> equips;
		// 等级
		public int level;
		// 职业
		public int career;
		// 性别
		public int gender;
		// 名字
		public string name;
		// 宠物ID
		public int petId;

		public int fishId;
		// 外观
		public int look;
		// 战斗力
		public long fc;
		// 创建角色时服务器器时间
		public long createMS;
		// 技能信息
		public OtherRoleSkillInfo skillInfo;
		// 角色所在区服
		public int gsId;
		// 玩家身上当前表明使用的称号
		public int equipedTitleId;
		// 家族ID
		public long guildId;
		// 装备中的time limit时装包，策划定义好的(见common)
		public List<int> equipedCostumeIds;
		// 时装是否显示,目前最大支持32个格子
		public List<int> isShowCostumeGrids;
		// 是否展示时装
		public bool isShowCostumeAll;
		// 家族名字
		public string guildName;

		/// <summary>
		/// skillInfo starts as a fresh OtherRoleSkillInfo and is filled from the skillInfo
		/// argument when one is given.
		/// </summary>
		public RoleShowInfo(long rid, ICollection<int> equip_positions, ICollection<BagItem> equips, int level, int career, int gender, string name, int petId, int fishId, int look, long fc, long createMS, OtherRoleSkillInfo skillInfo, int gsId, int equipedTitleId, long guildId, ICollection<int> equipedCostumeIds, ICollection<int> isShowCostumeGrids, bool isShowCostumeAll, string guildName)
		{
			this.rid = rid;
			// Each list is a new List filled from the argument, so the caller's collection is not
			// kept. A null collection gives an empty list.
			this.equip_positions = new List<int> ();
			if (null != equip_positions)
				this.equip_positions.AddRange(equip_positions);

			this.equips = new List<BagItem> ();
			if (null != equips)
				this.equips.AddRange(equips);

			this.level = level;
			this.career = career;
			this.gender = gender;
			// Null strings become empty because marshal calls Equals on name and guildName.
			this.name = null == name ? string.Empty : name;
			this.petId = petId;
			this.fishId = fishId;
			this.look = look;
			this.fc = fc;
			this.createMS = createMS;
			// skillInfo is always a new OtherRoleSkillInfo. When an argument is given, its values
			// are copied in through assign.
			this.skillInfo = global::LanraRel.Bean.OtherRoleSkillInfo.create();
			if (null != skillInfo)
				this.skillInfo.assign(ref skillInfo);
			this.gsId = gsId;
			this.equipedTitleId = equipedTitleId;
			this.guildId = guildId;
			this.equipedCostumeIds = new List<int> ();
			if (null != equipedCostumeIds)
				this.equipedCostumeIds.AddRange(equipedCostumeIds);

			this.isShowCostumeGrids = new List<int> ();
			if (null != isShowCostumeGrids)
				this.isShowCostumeGrids.AddRange(isShowCostumeGrids);

			this.isShowCostumeAll = isShowCostumeAll;
			this.guildName = null == guildName ? string.Empty : guildName;
		}

		public RoleShowInfo()
		{
			equip_positions = new List<int> ();
			equips = new List<BagItem> ();
			name = string.Empty;
			skillInfo = global::LanraRel.Bean.OtherRoleSkillInfo.create();
			equipedCostumeIds = new List<int> ();
			isShowCostumeGrids = new List<int> ();
			guildName = string.Empty;
		}

		/// <summary>
		/// Lists are cleared in place and skillInfo is reset through its own reset. pIndex is not
		/// touched.
		/// </summary>
		public void reset()
		{
			this.rid = 0;
			equip_positions.Clear();
			equips.Clear();
			this.level = 0;
			this.career = 0;
			this.gender = 0;
			this.name = string.Empty;
			this.petId = 0;
			this.fishId = 0;
			this.look = 0;
			this.fc = 0;
			this.createMS = 0;
			skillInfo.reset();
			this.gsId = 0;
			this.equipedTitleId = 0;
			this.guildId = 0;
			equipedCostumeIds.Clear();
			isShowCostumeGrids.Clear();
			this.isShowCostumeAll = false;
			this.guildName = string.Empty;
		}

		/// <summary>
		/// Lists are refilled in place from b, so anyone holding this object's list references sees
		/// the new contents.
		/// </summary>
		public void assign(ref RoleShowInfo b)
		{
			this.rid = b.rid;
			equip_positions.Clear();
			if (null != b.equip_positions)
				equip_positions.AddRange(b.equip_positions);

			equips.Clear();
			if (null != b.equips)
				equips.AddRange(b.equips);

			this.level = b.level;
			this.career = b.career;
			this.gender = b.gender;
			this.name = null == b.name ? string.Empty : b.name;
			this.petId = b.petId;
			this.fishId = b.fishId;
			this.look = b.look;
			this.fc = b.fc;
			this.createMS = b.createMS;
			skillInfo.assign(ref b.skillInfo);
			this.gsId = b.gsId;
			this.equipedTitleId = b.equipedTitleId;
			this.guildId = b.guildId;
			equipedCostumeIds.Clear();
			if (null != b.equipedCostumeIds)
				equipedCostumeIds.AddRange(b.equipedCostumeIds);

			isShowCostumeGrids.Clear();
			if (null != b.isShowCostumeGrids)
				isShowCostumeGrids.AddRange(b.isShowCostumeGrids);

			this.isShowCostumeAll = b.isShowCostumeAll;
			this.guildName = null == b.guildName ? string.Empty : b.guildName;
		}

		// 一级类型编号
		public int Type() { return RoleShowInfo.BEAN_TYPE; }
		// xdb二级类型编号，只做Xdb那边兼容性的保留，其他地方不用考虑
		public int reType() { return 0; }
		public int initSize() { return 64; }
		public int getPIndex() { return pIndex; }
		public void setPIndex(int pIndex) { this.pIndex = pIndex; }
		public int maxSize() { return 1024; }
		// 清理可能会导致内存泄露的反引用域
		public void init()
		{
			// Unlike reset, init replaces the lists and skillInfo with new objects, so lists taken
			// out earlier keep their old contents. Numeric fields and isShowCostumeAll are not
			// touched.
			equip_positions = new List<int> ();
			equips = new List<BagItem> ();
			name = string.Empty;
			skillInfo = global::LanraRel.Bean.OtherRoleSkillInfo.create();
			equipedCostumeIds = new List<int> ();
			isShowCostumeGrids = new List<int> ();
			guildName = string.Empty;
		}

		// IBean 接口
		public static RoleShowInfo create()
		{
			RoleShowInfo a = new RoleShowInfo();
			return a;
		}

		public OctetsStream marshal(OctetsStream s)
		{
			if (this.rid != 0)
			{
				s.marshal1(4).marshal(this.rid);
			}
			if (null != this.equip_positions && this.equip_positions.Count > 0)
			{
				// 2816 is 0x0B00. unmarshal reads 0x0B as field 2 with kind 3 (container), and
				// 0x00 as element kind 0 for ints.
				s.marshal2(2816).marshalUInt(this.equip_positions.Count); foreach (var _v_ in this.equip_positions) { s.marshal(_v_); }
			}
			if (null != this.equips && this.equips.Count > 0)
			{
				// 3842 is 0x0F02: field 3 with kind 3, then element kind 2 for BagItem beans.
				s.marshal2(3842).marshalUInt(this.equips.Count); foreach (var _v_ in this.equips) { s.marshal(_v_); }
			}
			if (this.level != 0)
			{
				s.marshal1(16).marshal(this.level);
			}
			if (this.career != 0)
			{
				s.marshal1(20).marshal(this.career);
			}
			if (this.gender != 0)
			{
				s.marshal1(24).marshal(this.gender);
			}
			if (!this.name.Equals(string.Empty))
			{
				s.marshal1(29).marshal(this.name);
			}
			if (this.petId != 0)
			{
				s.marshal1(32).marshal(this.petId);
			}
			if (this.fishId != 0)
			{
				s.marshal1(36).marshal(this.fishId);
			}
			if (this.look != 0)
			{
				// No field 10 is written: look uses field 11 (tag 44), and unmarshal has no case
				// 10, so a field 10 from a sender is skipped.
				s.marshal1(44).marshal(this.look);
			}
			if (this.fc != 0)
			{
				s.marshal1(48).marshal(this.fc);
			}
			if (this.createMS != 0)
			{
				s.marshal1(52).marshal(this.createMS);
			}
			{
				int _xio_itp_pos_ = s.size();
				// Tag 58 is field 14 with kind 2. If the nested marshal added fewer than 3 bytes
				// in total, counting this tag, the stream is cut back to where it was and the
				// field is omitted.
				skillInfo.marshal(s.marshal1(58));
				if (s.size() - _xio_itp_pos_ < 3)
				{
					s.resize(_xio_itp_pos_);
				}
			}
			if (this.gsId != 0)
			{
				s.marshal1(60).marshal(this.gsId);
			}
			if (this.equipedTitleId != 0)
			{
				s.marshal1(64).marshal(this.equipedTitleId);
			}
			if (this.guildId != 0)
			{
				s.marshal1(68).marshal(this.guildId);
			}
			if (null != this.equipedCostumeIds && this.equipedCostumeIds.Count > 0)
			{
				// 19200 is 0x4B00, field 18 with int elements. 20224 is 0x4F00, field 19.
				s.marshal2(19200).marshalUInt(this.equipedCostumeIds.Count); foreach (var _v_ in this.equipedCostumeIds) { s.marshal(_v_); }
			}
			if (null != this.isShowCostumeGrids && this.isShowCostumeGrids.Count > 0)
			{
				s.marshal2(20224).marshalUInt(this.isShowCostumeGrids.Count); foreach (var _v_ in this.isShowCostumeGrids) { s.marshal(_v_); }
			}
			if (this.isShowCostumeAll)
			{
				// Tag 80 is field 20 with kind 0, followed by the byte 1. false writes nothing and
				// decodes as false on a fresh object.
				s.marshal1(80).marshal1(1);
			}
			if (!this.guildName.Equals(string.Empty))
			{
				// guildName uses tag 85 = 21 << 2 | 1, the string kind.
				s.marshal1(85).marshal(this.guildName);
			}
			if (this.pIndex != 0)
			{
				s.marshal1(248).marshal(this.pIndex);
			}
			return s.marshal1(0);
		}

		public OctetsStream unmarshal(OctetsStream s)
		{
			// init renews the lists, name, skillInfo and guildName only. Integer fields and
			// isShowCostumeAll keep their prior values when the stream leaves them out.
			this.init();
			for (; ; )
			{
				int _xio_itp_v = s.unmarshalUInt1();
				int _xio_itp_t = _xio_itp_v & 3;
				switch (_xio_itp_v >> 2)
				{
					case 0:
						return s;
					case 1:
						{
							this.rid = s.unmarshalLong(_xio_itp_t);
							break;
						}
					case 2:
						{
							this.equip_positions.Clear();
							// A container must arrive with kind 3 and a second header byte below
							// 8. Otherwise it is skipped and the list, already cleared, stays
							// empty.
							if (_xio_itp_t != 3) { s.unmarshalSkipVar(_xio_itp_t); break; }
							_xio_itp_v = s.unmarshalUInt1();
							if ((_xio_itp_v >> 3) != 0) { s.unmarshalSkipVarSub(_xio_itp_v); break; }
							_xio_itp_t = _xio_itp_v & 7;
							int _xio_size_ = s.unmarshalUInt();
							// Capacity is capped at 65536 up front, but the loop still reads the
							// full count, so 70000 entries give a list of 70000.
							this.equip_positions.Capacity = _xio_size_ < 0x10000 ? _xio_size_ : 0x10000;
							for (; _xio_size_ > 0; _xio_size_--) { this.equip_positions.Add(s.unmarshalIntKV(_xio_itp_t)); }
							break;
						}
					case 3:
						{
							this.equips.Clear();
							if (_xio_itp_t != 3) { s.unmarshalSkipVar(_xio_itp_t); break; }
							_xio_itp_v = s.unmarshalUInt1();
							if ((_xio_itp_v >> 3) != 0) { s.unmarshalSkipVarSub(_xio_itp_v); break; }
							_xio_itp_t = _xio_itp_v & 7;
							int _xio_size_ = s.unmarshalUInt();
							this.equips.Capacity = _xio_size_ < 0x10000 ? _xio_size_ : 0x10000;
							// Each BagItem is decoded into a fresh instance from BagItem.create().
							for (; _xio_size_ > 0; _xio_size_--) { this.equips.Add(s.unmarshalBeanKV(BagItem.create(), _xio_itp_t)); }
							break;
						}
					case 4:
						{
							this.level = s.unmarshalInt(_xio_itp_t);
							break;
						}
					case 5:
						{
							this.career = s.unmarshalInt(_xio_itp_t);
							break;
						}
					case 6:
						{
							this.gender = s.unmarshalInt(_xio_itp_t);
							break;
						}
					case 7:
						{
							this.name = s.unmarshalString(_xio_itp_t);
							break;
						}
					case 8:
						{
							this.petId = s.unmarshalInt(_xio_itp_t);
							break;
						}
					case 9:
						{
							this.fishId = s.unmarshalInt(_xio_itp_t);
							break;
						}
					case 11:
						{
							this.look = s.unmarshalInt(_xio_itp_t);
							break;
						}
					case 12:
						{
							this.fc = s.unmarshalLong(_xio_itp_t);
							break;
						}
					case 13:
						{
							this.createMS = s.unmarshalLong(_xio_itp_t);
							break;
						}
					case 14:
						{
							// skillInfo, just renewed by init, is filled in place by unmarshalBean
							// using the tag's kind bits.
							s.unmarshalBean(skillInfo, _xio_itp_t);
							break;
						}
					case 15:
						{
							this.gsId = s.unmarshalInt(_xio_itp_t);
							break;
						}
					case 16:
						{
							this.equipedTitleId = s.unmarshalInt(_xio_itp_t);
							break;
						}
					case 17:
						{
							this.guildId = s.unmarshalLong(_xio_itp_t);
							break;
						}
					case 18:
						{
							this.equipedCostumeIds.Clear();
							if (_xio_itp_t != 3) { s.unmarshalSkipVar(_xio_itp_t); break; }
							_xio_itp_v = s.unmarshalUInt1();
							if ((_xio_itp_v >> 3) != 0) { s.unmarshalSkipVarSub(_xio_itp_v); break; }
							_xio_itp_t = _xio_itp_v & 7;
							int _xio_size_ = s.unmarshalUInt();
							this.equipedCostumeIds.Capacity = _xio_size_ < 0x10000 ? _xio_size_ : 0x10000;
							for (; _xio_size_ > 0; _xio_size_--) { this.equipedCostumeIds.Add(s.unmarshalIntKV(_xio_itp_t)); }
							break;
						}
					case 19:
						{
							this.isShowCostumeGrids.Clear();
							if (_xio_itp_t != 3) { s.unmarshalSkipVar(_xio_itp_t); break; }
							_xio_itp_v = s.unmarshalUInt1();
							if ((_xio_itp_v >> 3) != 0) { s.unmarshalSkipVarSub(_xio_itp_v); break; }
							_xio_itp_t = _xio_itp_v & 7;
							int _xio_size_ = s.unmarshalUInt();
							this.isShowCostumeGrids.Capacity = _xio_size_ < 0x10000 ? _xio_size_ : 0x10000;
							for (; _xio_size_ > 0; _xio_size_--) { this.isShowCostumeGrids.Add(s.unmarshalIntKV(_xio_itp_t)); }
							break;
						}
					case 20:
						{
							// Any non-zero integer decodes to true, not only the 1 that marshal
							// writes.
							this.isShowCostumeAll = (0 != s.unmarshalInt(_xio_itp_t));
							break;
						}
					case 21:
						{
							this.guildName = s.unmarshalString(_xio_itp_t);
							break;
						}
					case 62:
						{
							this.pIndex = s.unmarshalInt(_xio_itp_t);
							break;
						}
					default:
						{
							// Field numbers with no case, 10 among them, are skipped by their kind
							// bits.
							s.unmarshalSkipVar(_xio_itp_t);
							break;
						}
				}
			}
		}
	}
}
