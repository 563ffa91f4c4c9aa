using System.Collections.Generic;

namespace LanraRel.Bean
{
	/// <summary>
	///  上线角色同步稀有怪信息
	/// </summary>
	public class SyncRareMonsterInfos : IBean
	{
		public const int BEAN_TYPE = 91;

		/// <summary>
		///  protocol decode map实际相关字段
		/// </summary>
		public int pIndex;

		/// <summary>
		///  稀有怪地图信息
		/// </summary>
		public List<RareMonsterInfos> rareMonsterValues;

		public SyncRareMonsterInfos(ICollection<RareMonsterInfos> rareMonsterValues) {
			this.rareMonsterValues = new List<RareMonsterInfos>();
			if (null != rareMonsterValues) 
			{
			   this.rareMonsterValues.AddRange(rareMonsterValues);
			}
		}

		public SyncRareMonsterInfos() {
			rareMonsterValues = new List<RareMonsterInfos>();
		}

		public void reset()
		{
			rareMonsterValues.Clear();
		}

		public void assign(ref SyncRareMonsterInfos b) 
		{
			rareMonsterValues.Clear();
			if (null != b.rareMonsterValues) 
			{
			   rareMonsterValues.AddRange(b.rareMonsterValues);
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
			return 1024;
		}

		public void init() {
			rareMonsterValues = new List<RareMonsterInfos>();
		}

		public static SyncRareMonsterInfos create() {
			SyncRareMonsterInfos r = new SyncRareMonsterInfos();
			return r;
		}

		public OctetsStream marshal(OctetsStream s) {
		/* Marshal the elements to octets in ascending order by id.*/
			if (null != rareMonsterValues && rareMonsterValues.Count > 0) {
				// Tag 1794 splits into a one-byte header of 7 (field id 1, wire type 3) and a
				// second byte of 2, so the readers' value type is 2 before the element count
				// follows.
				s.marshal2(1794).marshalUInt(rareMonsterValues.Count);
				for (int i = 0; i < rareMonsterValues.Count; i++) {
					s.marshal(rareMonsterValues[i]);
				}
			}
			if ((0 != pIndex)) {
				// 248 is field id 62 with wire type 0, matching case 62 in unmarshal; pIndex is
				// written last and left out when it is zero.
				s.marshal1(248).marshal(pIndex);
			}
			// A zero byte ends the bean; unmarshal returns at field id 0, so no written field may
			// use id 0.
			return s.marshal1(0);
		}

		public OctetsStream unmarshal(OctetsStream s) {
			init();
			for (;;) {
				// Each tag byte keeps the field id in its upper six bits and the wire type in its
				// low two bits, so 248 >> 2 gives 62.
				int tag = s.unmarshalUInt1();
				int wt = tag & 3;
				switch(tag >> 2)	{
					/* Unmarshal each known element's value in ascending order by identifier. */
					case 0: return s;// The octets must be at end now. See Octets.endsWithByte.
					case 1:
					{ /*Vector size: 256; compact uint marshaled; Bean;*/
						rareMonsterValues.Clear();
						// Only wire type 3 carries a list; any other type on this id is skipped
						// and the list stays empty.
						if (wt != 3) {
							s.unmarshalSkipVar(wt);
						} else {
							wt = s.unmarshalUInt1();
							// A second byte with bits above the low three set is not a flat list
							// here, so the whole value is skipped.
							if (wt >> 3 != 0) {
								s.unmarshalSkipVarSub(wt);
							} else {
								wt &= 7;
								int size = s.unmarshalUInt();
								// The count comes from the stream, so preallocation is capped at
								// 65536; a larger count still adds its items, one by one.
								rareMonsterValues.Capacity = size < 65536 ? size : 65536;
								for (;size>0;size--) {
									rareMonsterValues.Add(s.unmarshalBeanKV(RareMonsterInfos.create(), wt));
								}
							}
						}
						break;
					}
					case 62: // pIndex
						pIndex = s.unmarshalInt(wt); break;
					default: // Unmarshal next element's tag.
						s.unmarshalSkipVar(wt); break;// Skip unknown element.
				}// switch tag
			}// for
		}
	}
}
