/*
 * Holds a costume snapshot (five lists, a show-all flag and pIndex) and converts it to and from an
 * OctetsStream. marshal writes each non-empty or non-zero field as a tag and value, then a 0 tag.
 * unmarshal calls init to rebuild the lists and then reads tags until id 0. Each tag splits into a
 * field id (upper bits) and a wire type (low two bits). The constructors and assign copy elements
 * into lists this instance owns, and a null input becomes an empty list.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace LanraRel.Bean
{
	public class GetCostumesRe : IBean
	{
		public const int BEAN_TYPE = 3202;
		
		public int pIndex;
		public List<int> costumeIds;
		public List<Costume> costumes;
		public List<int> equipedCostumeIds;
		public List<CostumeGrid> grids;
		public List<int> isShowCostumeGrids;
		public bool isShowCostumeAll;
		
		/// <summary>
		/// Each list is new and filled from its argument, so a null collection gives an empty list
		/// and later changes to the caller's collection do not reach this bean; pIndex stays 0.
		/// </summary>
		public GetCostumesRe(ICollection<int> costumeIds, ICollection<Costume> costumes, ICollection<int> equipedCostumeIds, ICollection<CostumeGrid> grids, ICollection<int> isShowCostumeGrids, bool isShowCostumeAll)
		{
			this.costumeIds = new List<int>();
			if (costumeIds != null) {
				this.costumeIds.AddRange(costumeIds);
			}
			this.costumes = new List<Costume>();
			if (costumes != null) {
				this.costumes.AddRange(costumes);
			}
			this.equipedCostumeIds = new List<int>();
			if (equipedCostumeIds != null) {
				this.equipedCostumeIds.AddRange(equipedCostumeIds);
			}
			this.grids = new List<CostumeGrid>();
			if (grids != null) {
				this.grids.AddRange(grids);
			}
			this.isShowCostumeGrids = new List<int>();
			if (isShowCostumeGrids != null) {
				this.isShowCostumeGrids.AddRange(isShowCostumeGrids);
			}
			this.isShowCostumeAll = isShowCostumeAll;
		}
		
		public GetCostumesRe()
		{
			costumeIds = new List<int>();
			costumes = new List<Costume>();
			equipedCostumeIds = new List<int>();
			grids = new List<CostumeGrid>();
			isShowCostumeGrids = new List<int>();
		}
		
		/// <summary>
		/// Empties the lists in place and clears the flag; pIndex is left as it was.
		/// </summary>
		public void reset() {
			costumeIds.Clear();
			costumes.Clear();
			equipedCostumeIds.Clear();
			grids.Clear();
			isShowCostumeGrids.Clear();
			isShowCostumeAll = false;
		}
		
		/// <summary>
		/// Clears each list and copies b's elements in; a null list in b leaves the matching list
		/// empty. b is only read.
		/// </summary>
		public void assign(ref GetCostumesRe b) {
			costumeIds.Clear();
			if (b.costumeIds != null) {
				this.costumeIds.AddRange(b.costumeIds);
			}
			costumes.Clear();
			if (b.costumes != null) {
				this.costumes.AddRange(b.costumes);
			}
			equipedCostumeIds.Clear();
			if (b.equipedCostumeIds != null) {
				this.equipedCostumeIds.AddRange(b.equipedCostumeIds);
			}
			grids.Clear();
			if (b.grids != null) {
				this.grids.AddRange(b.grids);
			}
			isShowCostumeGrids.Clear();
			if (b.isShowCostumeGrids != null) {
				this.isShowCostumeGrids.AddRange(b.isShowCostumeGrids);
			}
			this.isShowCostumeAll = b.isShowCostumeAll;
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
			return this.pIndex;
		}
		
		public void setPIndex(int pIndex) {
			this.pIndex = pIndex;
		}

		public int maxSize() {
			return 256;
		}

		/// <summary>
		/// Swaps in new empty lists but leaves isShowCostumeAll and pIndex alone; unmarshal relies
		/// on it so lists missing from the stream end up empty.
		/// </summary>
		public void init() {
			costumeIds = new List<int>();
			costumes = new List<Costume>();
			equipedCostumeIds = new List<int>();
			grids = new List<CostumeGrid>();
			isShowCostumeGrids = new List<int>();
		}

		public static GetCostumesRe create() {
			GetCostumesRe bean = new GetCostumesRe();
			return bean;
		}
		
		public OctetsStream marshal(OctetsStream _os_) {
			if ((null != this.costumeIds) && this.costumeIds.Count > 0) {
				// 1792 is 0x0700. Its high byte 7 is 1<<2|3, which unmarshal reads as field 1 in
				// list form. The low byte 0 is the element type handed to unmarshalIntKV. The
				// count comes before the elements.
				_os_.marshal2(1792).marshalUInt(this.costumeIds.Count);
				for (int _i0 = 0; _i0 < this.costumeIds.Count; _i0++) {
					_os_.marshal(this.costumeIds[_i0]);
				}
			}
			if ((null != this.costumes) && this.costumes.Count > 0) {
				// 2818 is 0x0B02: 11 = 2<<2|3 selects field 2 as a list, and element type 2 is
				// what unmarshalBeanKV gets for Costume beans.
				_os_.marshal2(2818).marshalUInt(this.costumes.Count);
				for (int _i0 = 0; _i0 < this.costumes.Count; _i0++) {
					_os_.marshal(this.costumes[_i0]);
				}
			}
			if ((null != this.equipedCostumeIds) && this.equipedCostumeIds.Count > 0) {
				_os_.marshal2(3840).marshalUInt(this.equipedCostumeIds.Count);
				for (int _i0 = 0; _i0 < this.equipedCostumeIds.Count; _i0++) {
					_os_.marshal(this.equipedCostumeIds[_i0]);
				}
			}
			if ((null != this.grids) && this.grids.Count > 0) {
				// 4866 is 0x1302: field 4 as a list of beans (element type 2).
				_os_.marshal2(4866).marshalUInt(this.grids.Count);
				for (int _i0 = 0; _i0 < this.grids.Count; _i0++) {
					_os_.marshal(this.grids[_i0]);
				}
			}
			if ((null != this.isShowCostumeGrids) && this.isShowCostumeGrids.Count > 0) {
				_os_.marshal2(5888).marshalUInt(this.isShowCostumeGrids.Count);
				for (int _i0 = 0; _i0 < this.isShowCostumeGrids.Count; _i0++) {
					_os_.marshal(this.isShowCostumeGrids[_i0]);
				}
			}
			if (isShowCostumeAll) {
				// 24 is 6<<2, read by case 6; only true is written.
				_os_.marshal1(24).marshal1(1);
			}
			if (0 != this.pIndex) {
				// 248 is 62<<2, the id unmarshal handles in case 62.
				_os_.marshal1(248).marshal(this.pIndex);
			}
			return _os_.marshal1(0);
		}
		
		public OctetsStream unmarshal(OctetsStream _os_) {
		// Only the lists are renewed; isShowCostumeAll and pIndex keep their prior values when the
		// stream omits them.
		init();
		for (;;) {
			int _v_ = _os_.unmarshalUInt1();
			// For the tag 0x07, the wire type is 3 and the field id is 1.
			int _t_ = _v_ & 0x3;
			switch (_v_ >> 2) {
				case 0:  return _os_;
				case 1: {
					// Clearing first means a repeated field replaces earlier contents. A value of
					// the wrong wire type is skipped, and the list is left empty.
					this.costumeIds.Clear();
					if (_t_ != 3) {
						_os_.unmarshalSkipVar(_t_);
						break;
					}
					_t_ = _os_.unmarshalUInt1();
					// The sub-byte must have its upper five bits zero, or the value is skipped;
					// its low three bits are the element type.
					if ((_t_ >> 3) != 0) {
						_os_.unmarshalSkipVarSub(_t_);
						break;
					}
					_t_ &= 0x7;
					int _n_ = _os_.unmarshalUInt();
					// A stream count of 100000 reserves only 65536 slots up front, and the list
					// still grows as Add runs.
					this.costumeIds.Capacity = _n_ < 65536 ? _n_ : 65536;
					for (; _n_ > 0; _n_--) this.costumeIds.Add(_os_.unmarshalIntKV(_t_));
					break;
				}
				case 2: {
					this.costumes.Clear();
					if (_t_ != 3) {
						_os_.unmarshalSkipVar(_t_);
						break;
					}
					_t_ = _os_.unmarshalUInt1();
					if ((_t_ >> 3) != 0) {
						_os_.unmarshalSkipVarSub(_t_);
						break;
					}
					_t_ &= 0x7;
					int _n_ = _os_.unmarshalUInt();
					this.costumes.Capacity = _n_ < 65536 ? _n_ : 65536;
					for (; _n_ > 0; _n_--) this.costumes.Add(_os_.unmarshalBeanKV(Costume.create(), _t_));
					break;
				}
				case 3: {
					this.equipedCostumeIds.Clear();
					if (_t_ != 3) {
						_os_.unmarshalSkipVar(_t_);
						break;
					}
					_t_ = _os_.unmarshalUInt1();
					if ((_t_ >> 3) != 0) {
						_os_.unmarshalSkipVarSub(_t_);
						break;
					}
					_t_ &= 0x7;
					int _n_ = _os_.unmarshalUInt();
					this.equipedCostumeIds.Capacity = _n_ < 65536 ? _n_ : 65536;
					for (; _n_ > 0; _n_--) this.equipedCostumeIds.Add(_os_.unmarshalIntKV(_t_));
					break;
				}
				case 4: {
					this.grids.Clear();
					if (_t_ != 3) {
						_os_.unmarshalSkipVar(_t_);
						break;
					}
					_t_ = _os_.unmarshalUInt1();
					if ((_t_ >> 3) != 0) {
						_os_.unmarshalSkipVarSub(_t_);
						break;
					}
					_t_ &= 0x7;
					int _n_ = _os_.unmarshalUInt();
					this.grids.Capacity = _n_ < 65536 ? _n_ : 65536;
					for (; _n_ > 0; _n_--) this.grids.Add(_os_.unmarshalBeanKV(CostumeGrid.create(), _t_));
					break;
				}
				case 5: {
					this.isShowCostumeGrids.Clear();
					if (_t_ != 3) {
						_os_.unmarshalSkipVar(_t_);
						break;
					}
					_t_ = _os_.unmarshalUInt1();
					if ((_t_ >> 3) != 0) {
						_os_.unmarshalSkipVarSub(_t_);
						break;
					}
					_t_ &= 0x7;
					int _n_ = _os_.unmarshalUInt();
					this.isShowCostumeGrids.Capacity = _n_ < 65536 ? _n_ : 65536;
					for (; _n_ > 0; _n_--) this.isShowCostumeGrids.Add(_os_.unmarshalIntKV(_t_));
					break;
				}
				case 6: {
					// Any non-zero integer becomes true.
					this.isShowCostumeAll = _os_.unmarshalInt(_t_) != 0;
					break;
				}
				case 62: {
					this.pIndex = _os_.unmarshalInt(_t_);
					break;
				}
				// Unknown ids are skipped by wire type, so extra fields do not stop decoding.
				default:
					_os_.unmarshalSkipVar(_t_);
					break;
			}
		}
		}
	}
}
