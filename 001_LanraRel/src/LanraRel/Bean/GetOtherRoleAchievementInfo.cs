/*
 * Request of type 330 carrying one long, otherRId, as field 1 of the tagged format, plus the
 * pIndex field 62.
 */
using System;
using LanraRel;

namespace LanraRel.Bean
{
	public class GetOtherRoleAchievementInfo : IBean
	{
		public const int BEAN_TYPE = 330;

		public int pIndex;
		public long otherRId;

		public GetOtherRoleAchievementInfo(long otherRId)
		{
			this.otherRId = otherRId;
		}
		public GetOtherRoleAchievementInfo()
		{
		}
		public void reset()
		{
			otherRId = 0;
		}
		public void assign(ref GetOtherRoleAchievementInfo b)
		{
			otherRId = b.otherRId;
		}
		public int Type()
		{
			return BEAN_TYPE;
		}
		public int reType() { return 0; }
		public int initSize() { return 64; }
		public int getPIndex() { return pIndex; }
		public void setPIndex(int pIndex) { this.pIndex = pIndex; }
		public int maxSize() { return 1024; }
		public void init()
		{
		}
		public static GetOtherRoleAchievementInfo create()
		{
			GetOtherRoleAchievementInfo b = new GetOtherRoleAchievementInfo();
			return b;
		}

		public OctetsStream marshal(OctetsStream _os_)
		{
			if (otherRId != 0L)
			{
				// Written under tag 4 only when nonzero, and case 1 reads it back with
				// unmarshalLong.
				_os_.marshal1(4).marshal(otherRId);
			}
			if (pIndex != 0) { _os_.marshal1(248).marshal(pIndex); }
			return _os_.marshal1(0);
		}

		public OctetsStream unmarshal(OctetsStream _os_)
		{
			init();
			for (;;)
			{
				// Each key byte packs a field number above two wire-type bits. Key 4 gives field 1
				// with wire type 0, and key 248 gives field 62.
				int _k_ = _os_.unmarshalUInt1();
				int _t_ = _k_ & 3;
				switch (_k_ >> 2)
				{
					case 0:
						return _os_;
					case 1: { otherRId = _os_.unmarshalLong(_t_); break; }
					case 62: { pIndex = _os_.unmarshalInt(_t_); break; }
					// Unknown fields are skipped, so the loop moves on to the next key.
					default:
						{ _os_.unmarshalSkipVar(_t_); break; }
				}
			}
		}
	}
}
