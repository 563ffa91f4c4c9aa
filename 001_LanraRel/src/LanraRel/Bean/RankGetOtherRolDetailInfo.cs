/*
 * Holds an int rankId and a long roleId plus pIndex, and moves them through an OctetsStream as a
 * tagged record. Each nonzero field is a tag byte and its value, and a zero byte closes the
 * record. unmarshal reads tags until that zero, routing index 1 to rankId, 2 to roleId and 62 to
 * pIndex.
 */
using System;
using LanraRel.Bean;

namespace LanraRel.Bean
{
	public class RankGetOtherRolDetailInfo : IBean
	{
		public const int BEAN_TYPE = 530;
		public int pIndex = 0;
		public int rankId;
		public long roleId;

		public RankGetOtherRolDetailInfo(int rankId, long roleId)
		{
			this.rankId = rankId;
			this.roleId = roleId;
		} 


		public RankGetOtherRolDetailInfo()
		{
		} 




		public void reset()
		{
			rankId = 0;
			roleId = 0;
		} 




		public void assign(ref RankGetOtherRolDetailInfo b)
		{
			rankId = b.rankId;
			roleId = b.roleId;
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
			return 256;
		} 




		public void init()
		{
		} 




		public static RankGetOtherRolDetailInfo create()
		{
			RankGetOtherRolDetailInfo ret = new RankGetOtherRolDetailInfo();
			return ret;
		} // end of create 




		public OctetsStream marshal(OctetsStream _os_)
		{
			if(rankId != 0)
			{
				// rankId uses tag 4 and roleId tag 8; roleId goes out through the long overload of
				// marshal.
				_os_.marshal1(1 << 2 | 0).marshal(rankId);
			} //end of if()
			if(roleId != 0)
			{
				_os_.marshal1(2 << 2 | 0).marshal(roleId);
			} //end of if()
			if(pIndex != 0)
			{
				_os_.marshal1(62 << 2 | 0).marshal(pIndex);
			} //end of if()
			return _os_.marshal1(0);
		} 




		public OctetsStream unmarshal(OctetsStream _os_)
		{
			init();
			while(true)
			{
				int _temp_ = _os_.unmarshalUInt1();
				int _wt_ = _temp_ & ((1 << 2) - 1);
				int _ix_ = _temp_ >> 2;
				switch(_ix_)
				{ 
				case 0:
					return _os_;
				case 1:
				{
					rankId = _os_.unmarshalInt(_wt_);
				}
				break;
				case 2:
				{
					// Read as a long to match what marshal wrote for index 2.
					roleId = _os_.unmarshalLong(_wt_);
				}
				break;
				case 62:
				{
					pIndex = _os_.unmarshalInt(_wt_);
				}
				break;
				default:
				{
					// Unknown indexes are skipped by wire type, so extra fields do not stop the
					// parse.
					_os_.unmarshalSkipVar(_wt_);
				}
				break;
				} //end of switch
			} //end of while
		} 

	} // end of class RankGetOtherRolDetailInfo
} // end of namespace
