/*
 * Carries a single dailyVersion plus pIndex, sent as fields 1 and 62 and closed by a 0 tag that
 * unmarshal loops until it reads.
 */
using System;

namespace LanraRel.Bean
{
	public class GetDailyTaskInfo : IBean
	{
		public const int BEAN_TYPE = 365;
		
		public int pIndex;
		public int dailyVersion;
		
		public GetDailyTaskInfo(int dailyVersion)
		{
			this.dailyVersion = dailyVersion;
		}
		
		public GetDailyTaskInfo()
		{
		}
		
		public void reset() {
			dailyVersion = 0;
		}
		
		public void assign(ref GetDailyTaskInfo b) {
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
		/// There is no list to rebuild, so decoding into an existing instance keeps dailyVersion
		/// and pIndex unless the stream carries them.
		/// </summary>
		public void init() {
		}

		public static GetDailyTaskInfo create() {
			GetDailyTaskInfo bean = new GetDailyTaskInfo();
			return bean;
		}
		
		public OctetsStream marshal(OctetsStream _os_) {
			if (0 != this.dailyVersion) {
				// 4 is 1<<2, read by case 1; a zero version is not written.
				_os_.marshal1(4).marshal(this.dailyVersion);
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
					this.dailyVersion = _os_.unmarshalInt(_t_);
					break;
				}
				case 62: {
					this.pIndex = _os_.unmarshalInt(_t_);
					break;
				}
				// Unknown ids are skipped by wire type, so decoding goes on past them.
				default:
					_os_.unmarshalSkipVar(_t_);
					break;
			}
		}
		}
	}
}
