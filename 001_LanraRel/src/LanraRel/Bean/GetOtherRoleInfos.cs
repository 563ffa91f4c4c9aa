/*
 * Holds a list of role ids (otherRid), an int isGuild and pIndex, and converts them to and from an
 * OctetsStream as tagged fields ended by a zero byte. marshal writes otherRid as field 1, isGuild
 * as field 2 and pIndex as field 62, each only when non-empty or nonzero. unmarshal reads these
 * fields back until it reaches the zero byte.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using LanraRel;
using LanraRel.Bean;

namespace LanraRel.Bean
{
	public class GetOtherRoleInfos : IBean
	{
		public const int BEAN_TYPE = 68;
		public int pIndex;
		public List<long> otherRid;
		public int isGuild;
		
		/// <summary>
		/// The id list is copied, so the caller's collection is not kept; null gives an empty list.
		/// </summary>
		public GetOtherRoleInfos(ICollection<long> otherRid, int isGuild)
		{
			this.otherRid = new List<long>();
			if (otherRid != null) {
				this.otherRid.AddRange(otherRid);
			}
			this.isGuild = isGuild;
		}
		public GetOtherRoleInfos()
		{
			otherRid = new List<long>();
		}
		/// <summary>
		/// pIndex is left as it is.
		/// </summary>
		public void reset()
		{
			otherRid.Clear();
			isGuild = 0;
		}
		public void assign(ref GetOtherRoleInfos b)
		{
			otherRid.Clear();
			if (b.otherRid != null) {
				otherRid.AddRange(b.otherRid);
			}
			isGuild = b.isGuild;
		}
		
		public int Type()
		{
			return BEAN_TYPE;
		}
		public int reType()
		{
			return 0;
		}
		public int initSize()
		{
			return 64;
		}
		public int getPIndex()
		{
			return pIndex;
		}
		public void setPIndex(int pIndex)
		{
			this.pIndex = pIndex;
		}
		public int maxSize()
		{
			return 1024;
		}
		public void init()
		{
			otherRid = new List<long>();
		}
		public static GetOtherRoleInfos create()
		{
			GetOtherRoleInfos self = new GetOtherRoleInfos();
			return self;
		}
		
		public OctetsStream marshal(OctetsStream _os_)
		{
			if (otherRid != null && otherRid.Count > 0) {
				// 1792 is 0x0700, which is field 1 with tag 3 and element kind 0. Under that kind,
				// unmarshal reads each id with unmarshalLongKV.
				_os_.marshal2(1792).marshalUInt(otherRid.Count);
				for (int _idx0_ = 0; _idx0_ < otherRid.Count; ++_idx0_) {
					_os_.marshal(otherRid[_idx0_]);
				}
			}
			if (isGuild != 0) {
				// 8 is 2 << 2, which is field 2 with tag 0.
				_os_.marshal1(8).marshal(isGuild);
			}

			if (pIndex != 0) {
				_os_.marshal1(248).marshal(pIndex);
			}
			return _os_.marshal1(0);
		}
		public OctetsStream unmarshal(OctetsStream _os_)
		{
			// init gives a fresh otherRid but leaves isGuild alone, so an absent field 2 keeps the
			// previous value.
			init();
			for (;;) {
				int _toff_ = _os_.unmarshalUInt1();
				int _tag_ = _toff_ & 3;
				switch (_toff_ >> 2) {
				case 0:
					return _os_;
				case 1:
				{
					// A repeated field 1 replaces the list. A non-list tag or a sub byte with high
					// bits set leaves it empty.
					otherRid.Clear();
					if(_tag_ != 3) {
						_os_.unmarshalSkipVar(_tag_);
						break;
					}
					_tag_ = _os_.unmarshalUInt1();
					if ((_tag_ >> 3) != 0) {
						_os_.unmarshalSkipVarSub(_tag_);
						break;
					}
					_tag_ &= 7;
					int _size_ = _os_.unmarshalUInt();
					// A count above 65536 reserves only 65536 slots, but every id is still read.
					otherRid.Capacity = _size_ < 65536 ? _size_ : 65536;
					for (; _size_ > 0; --_size_) {
						otherRid.Add(_os_.unmarshalLongKV(_tag_));
					}
					break;
				}
				case 2:
					isGuild = _os_.unmarshalInt(_tag_);
					break;
				case 62:
					pIndex = _os_.unmarshalInt(_tag_);
					break;
				default:
					_os_.unmarshalSkipVar(_tag_);
					break;
				}
			}
		}
	}
	// class GetOtherRoleInfos
} // namespace LanraRel.Bean
