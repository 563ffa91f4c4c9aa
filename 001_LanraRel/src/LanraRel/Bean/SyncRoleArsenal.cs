/*
 * Holds a role's list of armory ids and a list of CArmory beans and converts both to and from an
 * OctetsStream with the same tag scheme as the beans above. Each non-empty list is written as a
 * vector behind a two-byte header, pIndex goes behind tag 248 when non-zero, and a zero byte ends
 * the record.
 */
using System.Collections.Generic;

namespace LanraRel.Bean
{
	/// <summary>
	///  角色新版宝具
	/// </summary>
	public class SyncRoleArsenal : IBean
	{
		public const int BEAN_TYPE = 691;

		/// <summary>
		///  protocol decode map实际相关字段
		/// </summary>
		public int pIndex;

		/// <summary>
		///  储存的宝具id，显示顺序
		/// </summary>
		public List<int> armoriesId;

		/// <summary>
		///  宝具
		/// </summary>
		public List<CArmory> armories;

		/// <summary>
		/// Copies both collections into new lists owned by this instance, and a null argument
		/// yields an empty list.
		/// </summary>
		public SyncRoleArsenal(ICollection<int> armoriesId, ICollection<CArmory> armories) {
			this.armoriesId = new List<int>();
			if (null != armoriesId) 
			{
			   this.armoriesId.AddRange(armoriesId);
			}
			this.armories = new List<CArmory>();
			if (null != armories) 
			{
			   this.armories.AddRange(armories);
			}
		}

		public SyncRoleArsenal() {
			armoriesId = new List<int>();
			armories = new List<CArmory>();
		}

		/// <summary>
		/// Clears both lists in place, while pIndex keeps its value.
		/// </summary>
		public void reset()
		{
			armoriesId.Clear();
			armories.Clear();
		}

		/// <summary>
		/// Refills this instance's lists from b's, so the two beans hold separate List objects
		/// afterwards.
		/// </summary>
		public void assign(ref SyncRoleArsenal b) 
		{
			armoriesId.Clear();
			if (null != b.armoriesId) 
			{
			   armoriesId.AddRange(b.armoriesId);
			}
			armories.Clear();
			if (null != b.armories) 
			{
			   armories.AddRange(b.armories);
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
			return 256;
		}

		public void init() {
			armoriesId = new List<int>();
			armories = new List<CArmory>();
		}

		public static SyncRoleArsenal create() {
			SyncRoleArsenal r = new SyncRoleArsenal();
			return r;
		}

		public OctetsStream marshal(OctetsStream s) {
		/* Marshal the elements to octets in ascending order by id.*/
			if (null != armoriesId && armoriesId.Count > 0) {
				// 1792 is 0x0700. 0x07 is (1 << 2) | 3, which unmarshal reads as case 1 with wire
				// type 3, and 0x00 is the int element kind.
				s.marshal2(1792).marshalUInt(armoriesId.Count);
				for (int i = 0; i < armoriesId.Count; i++) {
					s.marshal(armoriesId[i]);
				}
			}
			if (null != armories && armories.Count > 0) {
				// 2818 is 0x0B02, with tag (2 << 2) | 3 for case 2 and element kind 2 for CArmory
				// beans. The two lists are written independently, so nothing here ties their
				// counts together.
				s.marshal2(2818).marshalUInt(armories.Count);
				for (int i = 0; i < armories.Count; i++) {
					s.marshal(armories[i]);
				}
			}
			if ((0 != pIndex)) {
				s.marshal1(248).marshal(pIndex);
			}
			return s.marshal1(0);
		}

		public OctetsStream unmarshal(OctetsStream s) {
			// init gives fresh empty lists, so a list absent from the stream decodes as empty.
			init();
			for (;;) {
				int tag = s.unmarshalUInt1();
				int wt = tag & 3;
				switch(tag >> 2)	{
					/* Unmarshal each known element's value in ascending order by identifier. */
					case 0: return s;// The octets must be at end now. See Octets.endsWithByte.
					case 1:
					{ /*Vector size: 256; compact uint marshaled; Integer/Long;*/
						armoriesId.Clear();
						if (wt != 3) {
							s.unmarshalSkipVar(wt);
						} else {
							wt = s.unmarshalUInt1();
							if (wt >> 3 != 0) {
								s.unmarshalSkipVarSub(wt);
							} else {
								wt &= 7;
								int size = s.unmarshalUInt();
								// The reservation is capped at 65536, while the loop still reads
								// every declared element.
								armoriesId.Capacity = size < 65536 ? size : 65536;
								for (;size>0;size--) {
									armoriesId.Add(s.unmarshalIntKV(wt));
								}
							}
						}
						break;
					}
					case 2:
					{ /*Vector size: 256; compact uint marshaled; Bean;*/
						armories.Clear();
						if (wt != 3) {
							s.unmarshalSkipVar(wt);
						} else {
							wt = s.unmarshalUInt1();
							if (wt >> 3 != 0) {
								s.unmarshalSkipVarSub(wt);
							} else {
								wt &= 7;
								int size = s.unmarshalUInt();
								armories.Capacity = size < 65536 ? size : 65536;
								for (;size>0;size--) {
									armories.Add(s.unmarshalBeanKV(CArmory.create(), wt));
								}
							}
						}
						break;
					}
					case 62: // pIndex
						pIndex = s.unmarshalInt(wt); break;
					default: // Unmarshal next element's tag.
						// Unknown ids are skipped by wire type, so a record with extra fields
						// still parses through to its zero tag.
						s.unmarshalSkipVar(wt); break;// Skip unknown element.
				}// switch tag
			}// for
		}
	}
}
