/*
 * Carries a list of count ids and pIndex. The list is sent as field 1 and pIndex as field 62,
 * followed by a closing 0 tag, and unmarshal reads them back in the same tag scheme.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace LanraRel.Bean
{
	public class GetDailyCountAward : IBean
	{
		public const int BEAN_TYPE = 363;
		
		public int pIndex;
		public List<int> countIds;
		
		public GetDailyCountAward(ICollection<int> countIds)
		{
			// The ids are copied into a new list; null gives an empty one.
			this.countIds = new List<int>();
			if (countIds != null) {
				this.countIds.AddRange(countIds);
			}
		}
		
		public GetDailyCountAward()
		{
			countIds = new List<int>();
		}
		
		/// <summary>
		/// pIndex is not cleared here.
		/// </summary>
		public void reset() {
			countIds.Clear();
		}
		
		public void assign(ref GetDailyCountAward b) {
			countIds.Clear();
			if (b.countIds != null) {
				this.countIds.AddRange(b.countIds);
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
			return this.pIndex;
		}
		
		public void setPIndex(int pIndex) {
			this.pIndex = pIndex;
		}

		public int maxSize() {
			return 1024;
		}

		public void init() {
			countIds = new List<int>();
		}

		public static GetDailyCountAward create() {
			GetDailyCountAward bean = new GetDailyCountAward();
			return bean;
		}
		
		public OctetsStream marshal(OctetsStream _os_) {
			if ((null != this.countIds) && this.countIds.Count > 0) {
				// 1792 is 0x0700: field 1 in list form with int elements, handled by case 1.
				_os_.marshal2(1792).marshalUInt(this.countIds.Count);
				for (int _i0 = 0; _i0 < this.countIds.Count; _i0++) {
					_os_.marshal(this.countIds[_i0]);
				}
			}
			if (0 != this.pIndex) {
				// 248 is 62<<2, the id read in case 62.
				_os_.marshal1(248).marshal(this.pIndex);
			}
			return _os_.marshal1(0);
		}
		
		public OctetsStream unmarshal(OctetsStream _os_) {
		// init only renews countIds, so pIndex keeps its earlier value if the stream omits it.
		init();
		for (;;) {
			int _v_ = _os_.unmarshalUInt1();
			int _t_ = _v_ & 0x3;
			switch (_v_ >> 2) {
				case 0:  return _os_;
				case 1: {
					this.countIds.Clear();
					// The value is not in list form, so it is skipped and the list stays empty.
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
					// A count above 65536 reserves only 65536 slots, and the list grows as needed.
					this.countIds.Capacity = _n_ < 65536 ? _n_ : 65536;
					for (; _n_ > 0; _n_--) this.countIds.Add(_os_.unmarshalIntKV(_t_));
					break;
				}
				case 62: {
					this.pIndex = _os_.unmarshalInt(_t_);
					break;
				}
				// Unknown ids are skipped so extra fields do not stop decoding.
				default:
					_os_.unmarshalSkipVar(_t_);
					break;
			}
		}
		}
	}
}
