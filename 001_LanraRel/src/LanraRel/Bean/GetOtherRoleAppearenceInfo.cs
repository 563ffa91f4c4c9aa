/*
 * Carries a role id (rid) and pIndex, and converts them to and from an OctetsStream as tagged
 * fields ended by a zero byte. rid is written as field 1 (header 4 = 1 << 2) and pIndex as field
 * 62, each only when nonzero.
 */
using System;
using LanraRel;
using LanraRel.Bean;

namespace LanraRel.Bean
{
	public class GetOtherRoleAppearenceInfo : IBean
	{
		public const int BEAN_TYPE = 239;
		public int pIndex;
		public long rid;
		
		public GetOtherRoleAppearenceInfo(long rid)
		{
			this.rid = rid;
		}
		public GetOtherRoleAppearenceInfo()
		{
		}
		/// <summary>
		/// pIndex is not reset here.
		/// </summary>
		public void reset()
		{
			rid = 0;
		}
		/// <summary>
		/// Only rid is copied; pIndex keeps its own value.
		/// </summary>
		public void assign(ref GetOtherRoleAppearenceInfo b)
		{
			rid = b.rid;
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
		/// <summary>
		/// init clears nothing, so unmarshal into a used instance keeps the old rid when the stream
		/// has no field 1.
		/// </summary>
		public void init()
		{
		}
		public static GetOtherRoleAppearenceInfo create()
		{
			GetOtherRoleAppearenceInfo self = new GetOtherRoleAppearenceInfo();
			return self;
		}
		
		public OctetsStream marshal(OctetsStream _os_)
		{
			if (rid != 0) {
				_os_.marshal1(4).marshal(rid);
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
					rid = _os_.unmarshalLong(_tag_);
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
	// class GetOtherRoleAppearenceInfo
} // namespace LanraRel.Bean
