/*
 * Holds a result code, a list of daily ids, Award beans and a dailyVersion, plus pIndex. These are
 * encoded as tagged fields that unmarshal reads back until a 0 tag. Zero scalars and empty lists
 * are left out of the stream. Here ret takes field 1, so the ids sit in field 2 and the awards in
 * field 3.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace LanraRel.Bean
{
	public class GetDailyAwardRe : IBean
	{
		public const int BEAN_TYPE = 362;
		
		public int pIndex;
		public int ret;
		public List<int> dailyIds;
		public List<Award> award;
		public int dailyVersion;
		
		/// <summary>
		/// Both lists are copied into new ones, and null collections give empty lists.
		/// </summary>
		public GetDailyAwardRe(int ret, ICollection<int> dailyIds, ICollection<Award> award, int dailyVersion)
		{
			this.ret = ret;
			this.dailyIds = new List<int>();
			if (dailyIds != null) {
				this.dailyIds.AddRange(dailyIds);
			}
			this.award = new List<Award>();
			if (award != null) {
				this.award.AddRange(award);
			}
			this.dailyVersion = dailyVersion;
		}
		
		public GetDailyAwardRe()
		{
			dailyIds = new List<int>();
			award = new List<Award>();
		}
		
		public void reset() {
			ret = 0;
			dailyIds.Clear();
			award.Clear();
			dailyVersion = 0;
		}
		
		/// <summary>
		/// Copies scalars and list elements from b; a null list in b leaves the matching list
		/// empty.
		/// </summary>
		public void assign(ref GetDailyAwardRe b) {
			ret = b.ret;
			dailyIds.Clear();
			if (b.dailyIds != null) {
				this.dailyIds.AddRange(b.dailyIds);
			}
			award.Clear();
			if (b.award != null) {
				this.award.AddRange(b.award);
			}
			dailyVersion = b.dailyVersion;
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

		/// <summary>
		/// Renews only the lists; ret, dailyVersion and pIndex are left as they were.
		/// </summary>
		public void init() {
			dailyIds = new List<int>();
			award = new List<Award>();
		}

		public static GetDailyAwardRe create() {
			GetDailyAwardRe bean = new GetDailyAwardRe();
			return bean;
		}
		
		public OctetsStream marshal(OctetsStream _os_) {
			if (0 != this.ret) {
				// 4 is 1<<2, read by case 1.
				_os_.marshal1(4).marshal(this.ret);
			}
			if ((null != this.dailyIds) && this.dailyIds.Count > 0) {
				// 2816 is 0x0B00: field 2 as a list of ints.
				_os_.marshal2(2816).marshalUInt(this.dailyIds.Count);
				for (int _i0 = 0; _i0 < this.dailyIds.Count; _i0++) {
					_os_.marshal(this.dailyIds[_i0]);
				}
			}
			if ((null != this.award) && this.award.Count > 0) {
				// 3842 is 0x0F02: field 3 as a list with element type 2, decoded as Award beans in
				// case 3.
				_os_.marshal2(3842).marshalUInt(this.award.Count);
				for (int _i0 = 0; _i0 < this.award.Count; _i0++) {
					_os_.marshal(this.award[_i0]);
				}
			}
			if (0 != this.dailyVersion) {
				// 20 is 5<<2, read by case 5; neither method uses field id 4.
				_os_.marshal1(20).marshal(this.dailyVersion);
			}
			if (0 != this.pIndex) {
				_os_.marshal1(248).marshal(this.pIndex);
			}
			return _os_.marshal1(0);
		}
		
		public OctetsStream unmarshal(OctetsStream _os_) {
		init();
		for (;;) {
			int _v_ = _os_.unmarshalUInt1();
			int _t_ = _v_ & 0x3;
			switch (_v_ >> 2) {
				case 0:  return _os_;
				case 1: {
					this.ret = _os_.unmarshalInt(_t_);
					break;
				}
				case 2: {
					// Clearing first makes a repeated field replace earlier contents; a value of
					// the wrong wire type is skipped and the list stays empty.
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
					this.dailyIds.Capacity = _n_ < 65536 ? _n_ : 65536;
					for (; _n_ > 0; _n_--) this.dailyIds.Add(_os_.unmarshalIntKV(_t_));
					break;
				}
				case 3: {
					this.award.Clear();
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
					this.award.Capacity = _n_ < 65536 ? _n_ : 65536;
					// Each element is decoded into a fresh Award from Award.create.
					for (; _n_ > 0; _n_--) this.award.Add(_os_.unmarshalBeanKV(Award.create(), _t_));
					break;
				}
				case 5: {
					this.dailyVersion = _os_.unmarshalInt(_t_);
					break;
				}
				case 62: {
					this.pIndex = _os_.unmarshalInt(_t_);
					break;
				}
				// An unknown id, including 4, is skipped by its wire type.
				default:
					_os_.unmarshalSkipVar(_t_);
					break;
			}
		}
		}
	}
}
