/*
 * Carries a list of daily ids, a payDiamond amount and pIndex, and encodes them as tagged fields
 * that end in a 0 tag. unmarshal rebuilds the list through init and then reads tags until id 0.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace LanraRel.Bean
{
	public class GetDailyAward : IBean
	{
		public const int BEAN_TYPE = 361;
		
		public int pIndex;
		public List<int> dailyIds;
		public int payDiamond;
		
		/// <summary>
		/// The list is copied into a new one; a null collection gives an empty list.
		/// </summary>
		public GetDailyAward(ICollection<int> dailyIds, int payDiamond)
		{
			this.dailyIds = new List<int>();
			if (dailyIds != null) {
				this.dailyIds.AddRange(dailyIds);
			}
			this.payDiamond = payDiamond;
		}
		
		public GetDailyAward()
		{
			dailyIds = new List<int>();
		}
		
		/// <summary>
		/// pIndex is not cleared here.
		/// </summary>
		public void reset() {
			dailyIds.Clear();
			payDiamond = 0;
		}
		
		public void assign(ref GetDailyAward b) {
			dailyIds.Clear();
			if (b.dailyIds != null) {
				this.dailyIds.AddRange(b.dailyIds);
			}
			this.payDiamond = b.payDiamond;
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
			dailyIds = new List<int>();
		}

		public static GetDailyAward create() {
			GetDailyAward bean = new GetDailyAward();
			return bean;
		}
		
		public OctetsStream marshal(OctetsStream _os_) {
			if ((null != this.dailyIds) && this.dailyIds.Count > 0) {
				// 1792 is 0x0700: field 1 in list form with int elements, read back by case 1.
				_os_.marshal2(1792).marshalUInt(this.dailyIds.Count);
				for (int _i0 = 0; _i0 < this.dailyIds.Count; _i0++) {
					_os_.marshal(this.dailyIds[_i0]);
				}
			}
			if (0 != this.payDiamond) {
				// 8 is 2<<2, read by case 2; a zero payDiamond is not sent.
				_os_.marshal1(8).marshal(this.payDiamond);
			}
			if (0 != this.pIndex) {
				_os_.marshal1(248).marshal(this.pIndex);
			}
			return _os_.marshal1(0);
		}
		
		public OctetsStream unmarshal(OctetsStream _os_) {
		// init only renews dailyIds, so payDiamond and pIndex keep earlier values when the stream
		// leaves them out.
		init();
		for (;;) {
			int _v_ = _os_.unmarshalUInt1();
			int _t_ = _v_ & 0x3;
			switch (_v_ >> 2) {
				case 0:  return _os_;
				case 1: {
					this.dailyIds.Clear();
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
					// Caps the up-front reservation at 65536; a larger count still loads fully as
					// the list grows.
					this.dailyIds.Capacity = _n_ < 65536 ? _n_ : 65536;
					for (; _n_ > 0; _n_--) this.dailyIds.Add(_os_.unmarshalIntKV(_t_));
					break;
				}
				case 2: {
					this.payDiamond = _os_.unmarshalInt(_t_);
					break;
				}
				case 62: {
					this.pIndex = _os_.unmarshalInt(_t_);
					break;
				}
				default:
					_os_.unmarshalSkipVar(_t_);
					break;
			}
		}
		}
	}
}
