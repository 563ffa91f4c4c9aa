/*
 * Holds one role's appearance snapshot (id, equipment, level, career, gender, name, combat power,
 * several skill lists and deploy indexes) and converts it to and from an OctetsStream as a tagged
 * record. marshal writes only non-zero scalars, a non-empty name and non-empty lists, each behind
 * a tag byte equal to (field id << 2) | wire type, and ends with a zero byte. unmarshal loops over
 * tags until it reads that zero, dispatching on tag >> 2 and skipping ids it does not know. The
 * constructors and assign copy incoming lists into List objects owned by this instance, init
 * replaces them, and reset clears them in place.
 */
using System.Collections.Generic;

namespace LanraRel.Bean
{
	/// <summary>
	///  同步角色外观信息
	/// </summary>
	public class SyncRoleAppearance : IBean
	{
		public const int BEAN_TYPE = 48;

		/// <summary>
		///  protocol decode map实际相关字段
		/// </summary>
		public int pIndex;

		/// <summary>
		///  角色基础属性
		/// </summary>
		public long rid;

		public List<int> equip_positions;

		public List<BagItem> equips;

		public int level;

		public int career;

		public int gender;

		public string name;

		public long combatPower;

		/// <summary>
		///  核心技能: id, level 复用同样大小的数组
		/// </summary>
		public List<int> skillCoreId;

		public List<int> skillCoreLevel;

		/// <summary>
		///  抉择技能: id, level, deploy
		/// </summary>
		public List<int> selfSkillBookId;

		public List<int> selfSkillBookLevel;

		public List<int> selfSkillBookDeploy;

		public int look;

		public int vipLevel;

		public List<int> selfSkillDeploy;

		public int appearanceVersion;

		/// <summary>
		///  2.0 技能
		/// </summary>
		public List<ClientSkillDeployTotal> skillDeployTotals;

		public int usedIndex;

		public List<int> skillDeployTotalIndexs;

		public SyncRoleAppearance(long rid, ICollection<int> equip_positions, ICollection<BagItem> equips, int level, int career, int gender, string name, long combatPower, ICollection<int> skillCoreId, ICollection<int> skillCoreLevel, ICollection<int> selfSkillBookId, ICollection<int> selfSkillBookLevel, ICollection<int> selfSkillBookDeploy, int look, int vipLevel, ICollection<int> selfSkillDeploy, int appearanceVersion, ICollection<ClientSkillDeployTotal> skillDeployTotals, int usedIndex, ICollection<int> skillDeployTotalIndexs) {
			this.rid = rid;
			// Each incoming collection is copied into a new list owned by this instance, and a
			// null argument leaves an empty list rather than null.
			this.equip_positions = new List<int>();
			if (null != equip_positions) 
			{
			   this.equip_positions.AddRange(equip_positions);
			}
			this.equips = new List<BagItem>();
			if (null != equips) 
			{
			   this.equips.AddRange(equips);
			}
			this.level = level;
			this.career = career;
			this.gender = gender;
			// A null name becomes an empty string because marshal reads name.Length without a null
			// check.
			this.name = name ?? string.Empty;
			this.combatPower = combatPower;
			this.skillCoreId = new List<int>();
			if (null != skillCoreId) 
			{
			   this.skillCoreId.AddRange(skillCoreId);
			}
			this.skillCoreLevel = new List<int>();
			if (null != skillCoreLevel) 
			{
			   this.skillCoreLevel.AddRange(skillCoreLevel);
			}
			this.selfSkillBookId = new List<int>();
			if (null != selfSkillBookId) 
			{
			   this.selfSkillBookId.AddRange(selfSkillBookId);
			}
			this.selfSkillBookLevel = new List<int>();
			if (null != selfSkillBookLevel) 
			{
			   this.selfSkillBookLevel.AddRange(selfSkillBookLevel);
			}
			this.selfSkillBookDeploy = new List<int>();
			if (null != selfSkillBookDeploy) 
			{
			   this.selfSkillBookDeploy.AddRange(selfSkillBookDeploy);
			}
			this.look = look;
			this.vipLevel = vipLevel;
			this.selfSkillDeploy = new List<int>();
			if (null != selfSkillDeploy) 
			{
			   this.selfSkillDeploy.AddRange(selfSkillDeploy);
			}
			this.appearanceVersion = appearanceVersion;
			this.skillDeployTotals = new List<ClientSkillDeployTotal>();
			if (null != skillDeployTotals) 
			{
			   this.skillDeployTotals.AddRange(skillDeployTotals);
			}
			this.usedIndex = usedIndex;
			this.skillDeployTotalIndexs = new List<int>();
			if (null != skillDeployTotalIndexs) 
			{
			   this.skillDeployTotalIndexs.AddRange(skillDeployTotalIndexs);
			}
		}

		/// <summary>
		/// Starts every list and the name empty, so name.Length in marshal never sees null on a
		/// default-built instance.
		/// </summary>
		public SyncRoleAppearance() {
			equip_positions = new List<int>();
			equips = new List<BagItem>();
			name = string.Empty;
			skillCoreId = new List<int>();
			skillCoreLevel = new List<int>();
			selfSkillBookId = new List<int>();
			selfSkillBookLevel = new List<int>();
			selfSkillBookDeploy = new List<int>();
			selfSkillDeploy = new List<int>();
			skillDeployTotals = new List<ClientSkillDeployTotal>();
			skillDeployTotalIndexs = new List<int>();
		}

		/// <summary>
		/// Clears the lists in place, keeping the same List objects, and zeroes the scalars; pIndex
		/// is left as it is.
		/// </summary>
		public void reset()
		{
			rid = 0;
			equip_positions.Clear();
			equips.Clear();
			level = 0;
			career = 0;
			gender = 0;
			name = string.Empty;
			combatPower = 0;
			skillCoreId.Clear();
			skillCoreLevel.Clear();
			selfSkillBookId.Clear();
			selfSkillBookLevel.Clear();
			selfSkillBookDeploy.Clear();
			look = 0;
			vipLevel = 0;
			selfSkillDeploy.Clear();
			appearanceVersion = 0;
			skillDeployTotals.Clear();
			usedIndex = 0;
			skillDeployTotalIndexs.Clear();
		}

		/// <summary>
		/// Refills this instance's existing lists from b's with Clear then AddRange, so the two
		/// beans hold separate List objects afterwards. A null list or name in b yields an empty
		/// one here. The method needs this instance's own lists to be non-null, which both
		/// constructors and init ensure.
		/// </summary>
		public void assign(ref SyncRoleAppearance b) 
		{
			rid = b.rid;
			equip_positions.Clear();
			if (null != b.equip_positions) 
			{
			   equip_positions.AddRange(b.equip_positions);
			}
			equips.Clear();
			if (null != b.equips) 
			{
			   equips.AddRange(b.equips);
			}
			level = b.level;
			career = b.career;
			gender = b.gender;
			name = b.name ?? string.Empty;
			combatPower = b.combatPower;
			skillCoreId.Clear();
			if (null != b.skillCoreId) 
			{
			   skillCoreId.AddRange(b.skillCoreId);
			}
			skillCoreLevel.Clear();
			if (null != b.skillCoreLevel) 
			{
			   skillCoreLevel.AddRange(b.skillCoreLevel);
			}
			selfSkillBookId.Clear();
			if (null != b.selfSkillBookId) 
			{
			   selfSkillBookId.AddRange(b.selfSkillBookId);
			}
			selfSkillBookLevel.Clear();
			if (null != b.selfSkillBookLevel) 
			{
			   selfSkillBookLevel.AddRange(b.selfSkillBookLevel);
			}
			selfSkillBookDeploy.Clear();
			if (null != b.selfSkillBookDeploy) 
			{
			   selfSkillBookDeploy.AddRange(b.selfSkillBookDeploy);
			}
			look = b.look;
			vipLevel = b.vipLevel;
			selfSkillDeploy.Clear();
			if (null != b.selfSkillDeploy) 
			{
			   selfSkillDeploy.AddRange(b.selfSkillDeploy);
			}
			appearanceVersion = b.appearanceVersion;
			skillDeployTotals.Clear();
			if (null != b.skillDeployTotals) 
			{
			   skillDeployTotals.AddRange(b.skillDeployTotals);
			}
			usedIndex = b.usedIndex;
			skillDeployTotalIndexs.Clear();
			if (null != b.skillDeployTotalIndexs) 
			{
			   skillDeployTotalIndexs.AddRange(b.skillDeployTotalIndexs);
			}
		} 

		public int Type() {
			return BEAN_TYPE;
		}

		public int reType() {
			return 0;
		}

		public int initSize() {
			return 64;
		}

		public int getPIndex() {
			return pIndex;
		}

		public void setPIndex(int pIndex) {
			this.pIndex = pIndex;
		}

		public int maxSize() {
			return 10240;
		}

		/// <summary>
		/// Replaces every list with a new empty one and clears name, but leaves scalars such as
		/// rid, level and pIndex untouched. Because unmarshal calls this first, a scalar absent
		/// from the stream keeps the instance's earlier value.
		/// </summary>
		public void init() {
			equip_positions = new List<int>();
			equips = new List<BagItem>();
			name = string.Empty;
			skillCoreId = new List<int>();
			skillCoreLevel = new List<int>();
			selfSkillBookId = new List<int>();
			selfSkillBookLevel = new List<int>();
			selfSkillBookDeploy = new List<int>();
			selfSkillDeploy = new List<int>();
			skillDeployTotals = new List<ClientSkillDeployTotal>();
			skillDeployTotalIndexs = new List<int>();
		}

		public static SyncRoleAppearance create() {
			SyncRoleAppearance r = new SyncRoleAppearance();
			return r;
		}

		/// <summary>
		/// A scalar is written only when non-zero and a list only when non-empty, so the reader
		/// simply sees no tag for that field. Each one-byte tag is (id &lt;&lt; 2) | wire type; for
		/// example, rid's 4 is (1 &lt;&lt; 2) | 0.
		/// </summary>
		public OctetsStream marshal(OctetsStream s) {
		/* Marshal the elements to octets in ascending order by id.*/
			if ((0L != rid)) {
				s.marshal1(4).marshal(rid);
			}
			if (null != equip_positions && equip_positions.Count > 0) {
				// 2816 is 0x0B00. 0x0B is (2 << 2) | 3, which unmarshal reads as case 2 with wire
				// type 3, and 0x00 is the element-kind byte it reads next. The count and then each
				// int follow.
				s.marshal2(2816).marshalUInt(equip_positions.Count);
				for (int i = 0; i < equip_positions.Count; i++) {
					s.marshal(equip_positions[i]);
				}
			}
			if (null != equips && equips.Count > 0) {
				// 3842 is 0x0F02, made of tag (3 << 2) | 3 for case 3 and element kind 2, the kind
				// used here for BagItem beans.
				s.marshal2(3842).marshalUInt(equips.Count);
				for (int i = 0; i < equips.Count; i++) {
					s.marshal(equips[i]);
				}
			}
			if ((0 != level)) {
				s.marshal1(16).marshal(level);
			}
			if ((0 != career)) {
				s.marshal1(20).marshal(career);
			}
			if ((0 != gender)) {
				s.marshal1(24).marshal(gender);
			}
			if (name.Length > 0) {
				// 29 is (7 << 2) | 1, so id 7 carries wire type 1, unlike the wire type 0 used by
				// the integer fields.
				s.marshal1(29).marshal(name);
			}
			if ((0L != combatPower)) {
				s.marshal1(32).marshal(combatPower);
			}
			if (null != skillCoreId && skillCoreId.Count > 0) {
				// 12032 is 0x2F00, with tag (11 << 2) | 3. Core skill ids and levels go out as two
				// separate vectors (ids 11 and 12), and nothing here checks that their counts
				// match.
				s.marshal2(12032).marshalUInt(skillCoreId.Count);
				for (int i = 0; i < skillCoreId.Count; i++) {
					s.marshal(skillCoreId[i]);
				}
			}
			if (null != skillCoreLevel && skillCoreLevel.Count > 0) {
				s.marshal2(13056).marshalUInt(skillCoreLevel.Count);
				for (int i = 0; i < skillCoreLevel.Count; i++) {
					s.marshal(skillCoreLevel[i]);
				}
			}
			if (null != selfSkillBookId && selfSkillBookId.Count > 0) {
				// Ids 13, 14 and 15 carry the skill book id, level and deploy vectors. Each is
				// written on its own, again with no length check between them.
				s.marshal2(14080).marshalUInt(selfSkillBookId.Count);
				for (int i = 0; i < selfSkillBookId.Count; i++) {
					s.marshal(selfSkillBookId[i]);
				}
			}
			if (null != selfSkillBookLevel && selfSkillBookLevel.Count > 0) {
				s.marshal2(15104).marshalUInt(selfSkillBookLevel.Count);
				for (int i = 0; i < selfSkillBookLevel.Count; i++) {
					s.marshal(selfSkillBookLevel[i]);
				}
			}
			if (null != selfSkillBookDeploy && selfSkillBookDeploy.Count > 0) {
				s.marshal2(16128).marshalUInt(selfSkillBookDeploy.Count);
				for (int i = 0; i < selfSkillBookDeploy.Count; i++) {
					s.marshal(selfSkillBookDeploy[i]);
				}
			}
			// look, vipLevel, appearanceVersion and usedIndex use tags 64, 68, 80 and 88, which
			// are ids 16, 17, 20 and 22 with wire type 0.
			if ((0 != look)) {
				s.marshal1(64).marshal(look);
			}
			if ((0 != vipLevel)) {
				s.marshal1(68).marshal(vipLevel);
			}
			if (null != selfSkillDeploy && selfSkillDeploy.Count > 0) {
				s.marshal2(19200).marshalUInt(selfSkillDeploy.Count);
				for (int i = 0; i < selfSkillDeploy.Count; i++) {
					s.marshal(selfSkillDeploy[i]);
				}
			}
			if ((0 != appearanceVersion)) {
				s.marshal1(80).marshal(appearanceVersion);
			}
			if (null != skillDeployTotals && skillDeployTotals.Count > 0) {
				// 22274 is 0x5702, with tag (21 << 2) | 3 and element kind 2 for
				// ClientSkillDeployTotal beans.
				s.marshal2(22274).marshalUInt(skillDeployTotals.Count);
				for (int i = 0; i < skillDeployTotals.Count; i++) {
					s.marshal(skillDeployTotals[i]);
				}
			}
			if ((0 != usedIndex)) {
				s.marshal1(88).marshal(usedIndex);
			}
			if (null != skillDeployTotalIndexs && skillDeployTotalIndexs.Count > 0) {
				s.marshal2(24320).marshalUInt(skillDeployTotalIndexs.Count);
				for (int i = 0; i < skillDeployTotalIndexs.Count; i++) {
					s.marshal(skillDeployTotalIndexs[i]);
				}
			}
			// 248 is (62 << 2) | 0, which matches case 62 in unmarshal.
			if ((0 != pIndex)) {
				s.marshal1(248).marshal(pIndex);
			}
			// The trailing zero byte is the end marker that makes unmarshal's case 0 return.
			return s.marshal1(0);
		}

		/// <summary>
		/// Reads tags until it meets a zero tag. The low two bits of each tag are the wire type and
		/// the rest are the field id, so a tag byte of 16 becomes case 4 (level) with wire type 0.
		/// Fields may arrive in any order. A repeated id overwrites a scalar, or clears and refills
		/// a list.
		/// </summary>
		public OctetsStream unmarshal(OctetsStream s) {
			init();
			for (;;) {
				int tag = s.unmarshalUInt1();
				int wt = tag & 3;
				switch(tag >> 2)	{
					/* Unmarshal each known element's value in ascending order by identifier. */
					case 0: return s;// The octets must be at end now. See Octets.endsWithByte.
					case 1:
						rid = s.unmarshalLong(wt); break;
					case 2:
					{ /*Vector size: 256; compact uint marshaled; Integer/Long;*/
						equip_positions.Clear();
						// A wire type other than 3 means the value is not a vector, so it is
						// skipped and the list stays empty.
						if (wt != 3) {
							s.unmarshalSkipVar(wt);
						} else {
							wt = s.unmarshalUInt1();
							// An element-kind byte with any bit above the low three set goes to
							// unmarshalSkipVarSub and leaves the list empty. Otherwise its value,
							// 0 to 7, is the element kind used for every item.
							if (wt >> 3 != 0) {
								s.unmarshalSkipVarSub(wt);
							} else {
								wt &= 7;
								int size = s.unmarshalUInt();
								// Pre-sizes the list but caps the reservation at 65536, so a large
								// count read from the stream is not allocated up front. The loop
								// still adds all size elements and grows the list past the cap if
								// needed; for example, a count of 3 reserves 3 slots.
								equip_positions.Capacity = size < 65536 ? size : 65536;
								for (;size>0;size--) {
									// Each int is read by the element kind from the second header
									// byte, which is 0 for the int vectors marshal writes.
									equip_positions.Add(s.unmarshalIntKV(wt));
								}
							}
						}
						break;
					}
					case 3:
					{ /*Vector size: 256; compact uint marshaled; Bean;*/
						equips.Clear();
						if (wt != 3) {
							s.unmarshalSkipVar(wt);
						} else {
							wt = s.unmarshalUInt1();
							if (wt >> 3 != 0) {
								s.unmarshalSkipVarSub(wt);
							} else {
								wt &= 7;
								int size = s.unmarshalUInt();
								equips.Capacity = size < 65536 ? size : 65536;
								for (;size>0;size--) {
									// Each element starts from a fresh BagItem.create(), which is
									// passed to unmarshalBeanKV along with the element kind.
									equips.Add(s.unmarshalBeanKV(BagItem.create(), wt));
								}
							}
						}
						break;
					}
					case 4:
						level = s.unmarshalInt(wt); break;
					case 5:
						career = s.unmarshalInt(wt); break;
					case 6:
						gender = s.unmarshalInt(wt); break;
					case 7:
						// Wire type 1 here matches the 29 tag that marshal writes for name.
						name = s.unmarshalString(wt); break;
					case 8:
						combatPower = s.unmarshalLong(wt); break;
					// Cases 11 to 15, 18 and 23 repeat the int-vector decoding of case 2, each one
					// for its own list.
					case 11:
					{ /*Vector size: 256; compact uint marshaled; Integer/Long;*/
						skillCoreId.Clear();
						if (wt != 3) {
							s.unmarshalSkipVar(wt);
						} else {
							wt = s.unmarshalUInt1();
							if (wt >> 3 != 0) {
								s.unmarshalSkipVarSub(wt);
							} else {
								wt &= 7;
								int size = s.unmarshalUInt();
								skillCoreId.Capacity = size < 65536 ? size : 65536;
								for (;size>0;size--) {
									skillCoreId.Add(s.unmarshalIntKV(wt));
								}
							}
						}
						break;
					}
					case 12:
					{ /*Vector size: 256; compact uint marshaled; Integer/Long;*/
						skillCoreLevel.Clear();
						if (wt != 3) {
							s.unmarshalSkipVar(wt);
						} else {
							wt = s.unmarshalUInt1();
							if (wt >> 3 != 0) {
								s.unmarshalSkipVarSub(wt);
							} else {
								wt &= 7;
								int size = s.unmarshalUInt();
								skillCoreLevel.Capacity = size < 65536 ? size : 65536;
								for (;size>0;size--) {
									skillCoreLevel.Add(s.unmarshalIntKV(wt));
								}
							}
						}
						break;
					}
					case 13:
					{ /*Vector size: 256; compact uint marshaled; Integer/Long;*/
						selfSkillBookId.Clear();
						if (wt != 3) {
							s.unmarshalSkipVar(wt);
						} else {
							wt = s.unmarshalUInt1();
							if (wt >> 3 != 0) {
								s.unmarshalSkipVarSub(wt);
							} else {
								wt &= 7;
								int size = s.unmarshalUInt();
								selfSkillBookId.Capacity = size < 65536 ? size : 65536;
								for (;size>0;size--) {
									selfSkillBookId.Add(s.unmarshalIntKV(wt));
								}
							}
						}
						break;
					}
					case 14:
					{ /*Vector size: 256; compact uint marshaled; Integer/Long;*/
						selfSkillBookLevel.Clear();
						if (wt != 3) {
							s.unmarshalSkipVar(wt);
						} else {
							wt = s.unmarshalUInt1();
							if (wt >> 3 != 0) {
								s.unmarshalSkipVarSub(wt);
							} else {
								wt &= 7;
								int size = s.unmarshalUInt();
								selfSkillBookLevel.Capacity = size < 65536 ? size : 65536;
								for (;size>0;size--) {
									selfSkillBookLevel.Add(s.unmarshalIntKV(wt));
								}
							}
						}
						break;
					}
					case 15:
					{ /*Vector size: 256; compact uint marshaled; Integer/Long;*/
						selfSkillBookDeploy.Clear();
						if (wt != 3) {
							s.unmarshalSkipVar(wt);
						} else {
							wt = s.unmarshalUInt1();
							if (wt >> 3 != 0) {
								s.unmarshalSkipVarSub(wt);
							} else {
								wt &= 7;
								int size = s.unmarshalUInt();
								selfSkillBookDeploy.Capacity = size < 65536 ? size : 65536;
								for (;size>0;size--) {
									selfSkillBookDeploy.Add(s.unmarshalIntKV(wt));
								}
							}
						}
						break;
					}
					case 16:
						look = s.unmarshalInt(wt); break;
					case 17:
						vipLevel = s.unmarshalInt(wt); break;
					case 18:
					{ /*Vector size: 256; compact uint marshaled; Integer/Long;*/
						selfSkillDeploy.Clear();
						if (wt != 3) {
							s.unmarshalSkipVar(wt);
						} else {
							wt = s.unmarshalUInt1();
							if (wt >> 3 != 0) {
								s.unmarshalSkipVarSub(wt);
							} else {
								wt &= 7;
								int size = s.unmarshalUInt();
								selfSkillDeploy.Capacity = size < 65536 ? size : 65536;
								for (;size>0;size--) {
									selfSkillDeploy.Add(s.unmarshalIntKV(wt));
								}
							}
						}
						break;
					}
					case 20:
						appearanceVersion = s.unmarshalInt(wt); break;
					case 21:
					{ /*Vector size: 256; compact uint marshaled; Bean;*/
						skillDeployTotals.Clear();
						if (wt != 3) {
							s.unmarshalSkipVar(wt);
						} else {
							wt = s.unmarshalUInt1();
							if (wt >> 3 != 0) {
								s.unmarshalSkipVarSub(wt);
							} else {
								wt &= 7;
								int size = s.unmarshalUInt();
								skillDeployTotals.Capacity = size < 65536 ? size : 65536;
								for (;size>0;size--) {
									// Decoded the same way as equips in case 3, with a fresh
									// ClientSkillDeployTotal per element.
									skillDeployTotals.Add(s.unmarshalBeanKV(ClientSkillDeployTotal.create(), wt));
								}
							}
						}
						break;
					}
					case 22:
						usedIndex = s.unmarshalInt(wt); break;
					case 23:
					{ /*Vector size: 256; compact uint marshaled; Integer/Long;*/
						skillDeployTotalIndexs.Clear();
						if (wt != 3) {
							s.unmarshalSkipVar(wt);
						} else {
							wt = s.unmarshalUInt1();
							if (wt >> 3 != 0) {
								s.unmarshalSkipVarSub(wt);
							} else {
								wt &= 7;
								int size = s.unmarshalUInt();
								skillDeployTotalIndexs.Capacity = size < 65536 ? size : 65536;
								for (;size>0;size--) {
									skillDeployTotalIndexs.Add(s.unmarshalIntKV(wt));
								}
							}
						}
						break;
					}
					case 62: // pIndex
						pIndex = s.unmarshalInt(wt); break;
					// Ids with no case of their own have their value skipped according to the wire
					// type, so the loop carries on at the next tag.
					default: // Unmarshal next element's tag.
						s.unmarshalSkipVar(wt); break;// Skip unknown element.
				}// switch tag
			}// for
		}
	}
}
