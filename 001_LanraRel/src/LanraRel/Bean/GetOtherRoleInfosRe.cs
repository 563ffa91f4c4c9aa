/*
 * Holds a list of RoleShowInfo beans, a list of offline role ids and pIndex, and converts them to
 * and from an OctetsStream. marshal writes the bean list as field 1, the id list as field 2 and a
 * nonzero pIndex as field 62, then a zero terminator. unmarshal starts from fresh lists and reads
 * fields until it reaches that terminator.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using LanraRel;
using LanraRel.Bean;

namespace LanraRel.Bean
{
	public class GetOtherRoleInfosRe : IBean
	{
		public const int BEAN_TYPE = 69;
		public int pIndex;
		public List<RoleShowInfo> roleShowInfos;
		public List<long> offlineRids;
		
		/// <summary>
		/// Both collections are copied into new lists; a null collection gives an empty list.
		/// </summary>
		public GetOtherRoleInfosRe(ICollection<RoleShowInfo> roleShowInfos, ICollection<long> offlineRids)
		{
			this.roleShowInfos = new List<RoleShowInfo>();
			if (roleShowInfos != null) {
				this.roleShowInfos.AddRange(roleShowInfos);
			}
			this.offlineRids = new List<long>();
			if (offlineRids != null) {
				this.offlineRids.AddRange(offlineRids);
			}
		}
		public GetOtherRoleInfosRe()
		{
			roleShowInfos = new List<RoleShowInfo>();
			offlineRids = new List<long>();
		}
		public void reset()
		{
			roleShowInfos.Clear();
			offlineRids.Clear();
		}
		/// <summary>
		/// AddRange copies the elements of b's lists into this bean's own lists, not b's list
		/// objects. pIndex is not copied.
		/// </summary>
		public void assign(ref GetOtherRoleInfosRe b)
		{
			roleShowInfos.Clear();
			if (b.roleShowInfos != null) {
				roleShowInfos.AddRange(b.roleShowInfos);
			}
			offlineRids.Clear();
			if (b.offlineRids != null) {
				offlineRids.AddRange(b.offlineRids);
			}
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
			return 64 * 1024;
		}
		public void init()
		{
			roleShowInfos = new List<RoleShowInfo>();
			offlineRids = new List<long>();
		}
		public static GetOtherRoleInfosRe create()
		{
			GetOtherRoleInfosRe self = new GetOtherRoleInfosRe();
			return self;
		}
		
		public OctetsStream marshal(OctetsStream _os_)
		{
			if (roleShowInfos != null && roleShowInfos.Count > 0) {
				// 1794 is 0x0702, which is field 1 with tag 3 and element kind 2. unmarshal hands
				// that kind to unmarshalBeanKV with a new RoleShowInfo for each element.
				_os_.marshal2(1794).marshalUInt(roleShowInfos.Count);
					for(int _idx0_ = 0; _idx0_ < roleShowInfos.Count; ++_idx0_) {
						_os_.marshal(roleShowInfos[_idx0_]);
					}
			}
			if (offlineRids != null && offlineRids.Count > 0) {
				// 2816 is 0x0B00, which is field 2 with element kind 0, read back with
				// unmarshalLongKV.
				_os_.marshal2(2816).marshalUInt(offlineRids.Count);
				for (int _idx0_ = 0; _idx0_ < offlineRids.Count; ++_idx0_) {
					_os_.marshal(offlineRids[_idx0_]);
				}
			}

			if (pIndex != 0) {
				_os_.marshal1(248).marshal(pIndex);
			}
			return _os_.marshal1(0);
		}
		public OctetsStream unmarshal(OctetsStream _os_)
		{
			init();
			for (;;) {
				int _toff_ = _os_.unmarshalUInt1();
				int _tag_ = _toff_ & 3;
				switch (_toff_ >> 2) {
				case 0:
					return _os_;
				case 1:
				{
					// Clearing first means a repeated field replaces the list. A tag other than 3,
					// or a sub byte with high bits set, skips the value and leaves the list empty.
					roleShowInfos.Clear();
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
					// Capacity is capped at 65536. A declared count of 70000, for example,
					// reserves 65536 slots and still adds all 70000 entries.
					roleShowInfos.Capacity = _size_ < 65536 ? _size_ : 65536;
					for (; _size_ > 0; --_size_) {
						roleShowInfos.Add(_os_.unmarshalBeanKV(RoleShowInfo.create(), _tag_));
					}
					break;
				}
				case 2:
				{
					offlineRids.Clear();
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
					offlineRids.Capacity = _size_ < 65536 ? _size_ : 65536;
					for (; _size_ > 0; --_size_) {
						offlineRids.Add(_os_.unmarshalLongKV(_tag_));
					}
					break;
				}
				case 62:
					pIndex = _os_.unmarshalInt(_tag_);
					break;
				// Unknown field numbers are skipped by their tag so that the terminator is still
				// reached.
				default:
					_os_.unmarshalSkipVar(_tag_);
					break;
				}
			}
		}
	}
	// class GetOtherRoleInfosRe
} // namespace LanraRel.Bean
