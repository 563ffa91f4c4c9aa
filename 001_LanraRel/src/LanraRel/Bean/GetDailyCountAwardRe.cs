/*
 * Holds a result code, a list of count ids, Award beans and a dailyVersion, plus pIndex. It uses
 * the same field ids and tags as the daily-award result: 1 ret, 2 ids, 3 awards, 5 version, 62
 * pIndex. marshal leaves out zero scalars and empty lists and closes with a 0 tag. unmarshal
 * rebuilds the lists and loops until it reads that tag.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace LanraRel.Bean
{
	public class GetDailyCountAwardRe : IBean
	{
		public const int BEAN_TYPE = 364;
		
		public int pIndex;
		public int ret;
		public List<int> countIds;
		public List<Award> award;
		public int dailyVersion;
		
		/// <summary>
		/// Both lists are copied into new ones, and null collections give empty lists.
		/// </summary>
		public GetDailyCountAwardRe(int ret, ICollection<int> countIds, ICollection<Award> award, int dailyVersion)
		{
			this.ret = ret;
			this.countIds = new List<int>();
			if (countIds != null) {
				this.countIds.AddRange(countIds);
			}
			this.award = new List<Award>();
			if (award != null) {
				this.award.AddRange(award);
			}
			this.dailyVersion = dailyVersion;
		}
		
		public GetDailyCountAwardRe()
		{
			countIds = new List<int>();
			award = new List<Award>();
		}
		
		/// <summary>
		/// pIndex is left untouched.
		/// </summary>
		public void reset() {
			ret = 0;
			countIds.Clear();
			award.Clear();
			dailyVersion = 0;
		}
		
		/// <summary>
		/// Copies scalars and list elements from b; a null list in b leaves the matching list
		/// empty.
		/// </summary>
		public void assign(ref GetDailyCountAwardRe b) {
			ret = b.ret;
			countIds.Clear();
			if (b.countIds != null) {
				this.countIds.AddRange(b.countIds);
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
		/// Renews only the lists; ret, dailyVersion and pIndex keep their values.
		/// </summary>
		public void init() {
			countIds = new List<int>();
			award = new List<Award>();
		}

		public static GetDailyCountAwardRe create() {
			GetDailyCountAwardRe bean = new GetDailyCountAwardRe();
			return bean;
		}
		
		public OctetsStream marshal(OctetsStream _os_) {
			if (0 != this.ret) {
				// 4 is 1<<2, read by case 1.
				_os_.marshal1(4).marshal(this.ret);
			}
			if ((null != this.countIds) && this.countIds.Count > 0) {
				// 2816 is 0x0B00: field 2 as a list of ints.
				_os_.marshal2(2816).marshalUInt(this.countIds.Count);
				for (int _i0 = 0; _i0 < this.countIds.Count; _i0++) {
					_os_.marshal(this.countIds[_i0]);
				}
			}
			if ((null != this.award) && this.award.Count > 0) {
				// 3842 is 0x0F02: field 3 as a list with element type 2, decoded as Award beans.
				_os_.marshal2(3842).marshalUInt(this.award.Count);
				for (int _i0 = 0; _i0 < this.award.Count; _i0++) {
					_os_.marshal(this.award[_i0]);
				}
			}
			if (0 != this.dailyVersion) {
				// 20 is 5<<2, read by case 5; field id 4 is not used.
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
					// A repeated field replaces earlier contents; a value of the wrong wire type
					// is skipped and the list is left empty.
					this.countIds.Clear();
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
					// Capped at 65536 so a large stream count does not reserve that much up front.
					this.countIds.Capacity = _n_ < 65536 ? _n_ : 65536;
					for (; _n_ > 0; _n_--) this.countIds.Add(_os_.unmarshalIntKV(_t_));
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
				// An unknown id, 4 included, is skipped by its wire type.
				default:
					_os_.unmarshalSkipVar(_t_);
					break;
			}
		}
		}
	}
}
