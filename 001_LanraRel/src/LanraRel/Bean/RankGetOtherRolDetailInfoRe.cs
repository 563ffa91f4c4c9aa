/*
 * Holds rankId, a long roleId, isOnline, newRank and oldRank plus pIndex, and moves them through
 * an OctetsStream as a tagged record. marshal writes each nonzero field as a tag byte, the index
 * shifted left two with wire type 0, then the value, and closes with a zero byte. unmarshal
 * dispatches on the index until that zero. Fields missing from the stream keep the values the
 * object already had.
 */
using System;
using LanraRel.Bean;

namespace LanraRel.Bean
{
	public class RankGetOtherRolDetailInfoRe : IBean
	{
		public const int BEAN_TYPE = 531;
		public int pIndex = 0;
		public int rankId;
		public long roleId;
		public int isOnline;
		public int newRank;
		public int oldRank;

		public RankGetOtherRolDetailInfoRe(int rankId, long roleId, int isOnline, int newRank, int oldRank)
		{
			this.rankId = rankId;
			this.roleId = roleId;
			this.isOnline = isOnline;
			this.newRank = newRank;
			this.oldRank = oldRank;
		} 


		public RankGetOtherRolDetailInfoRe()
		{
		} 




		public void reset()
		{
			rankId = 0;
			roleId = 0;
			isOnline = 0;
			newRank = 0;
			oldRank = 0;
		} 




		public void assign(ref RankGetOtherRolDetailInfoRe b)
		{
			rankId = b.rankId;
			roleId = b.roleId;
			isOnline = b.isOnline;
			newRank = b.newRank;
			oldRank = b.oldRank;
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
		} 




		public static RankGetOtherRolDetailInfoRe create()
		{
			RankGetOtherRolDetailInfoRe ret = new RankGetOtherRolDetailInfoRe();
			return ret;
		} // end of create 




		public OctetsStream marshal(OctetsStream _os_)
		{
			if(rankId != 0)
			{
				// Indexes 1 to 5 give tags 4, 8, 12, 16 and 20. unmarshal matches these numbers,
				// so both methods must change together.
				_os_.marshal1(1 << 2 | 0).marshal(rankId);
			} //end of if()
			if(roleId != 0)
			{
				_os_.marshal1(2 << 2 | 0).marshal(roleId);
			} //end of if()
			if(isOnline != 0)
			{
				_os_.marshal1(3 << 2 | 0).marshal(isOnline);
			} //end of if()
			if(newRank != 0)
			{
				_os_.marshal1(4 << 2 | 0).marshal(newRank);
			} //end of if()
			if(oldRank != 0)
			{
				_os_.marshal1(5 << 2 | 0).marshal(oldRank);
			} //end of if()
			if(pIndex != 0)
			{
				// pIndex sits at index 62, tag 248, apart from the data fields.
				_os_.marshal1(62 << 2 | 0).marshal(pIndex);
			} //end of if()
			return _os_.marshal1(0);
		} 




		public OctetsStream unmarshal(OctetsStream _os_)
		{
			init();
			while(true)
			{
				// Tag 20 splits into wire type 20 & 3 = 0 and index 20 >> 2 = 5, which fills
				// oldRank.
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
					// roleId is the one long here, read with unmarshalLong to match the long
					// marshal overload.
					roleId = _os_.unmarshalLong(_wt_);
				}
				break;
				case 3:
				{
					isOnline = _os_.unmarshalInt(_wt_);
				}
				break;
				case 4:
				{
					newRank = _os_.unmarshalInt(_wt_);
				}
				break;
				case 5:
				{
					oldRank = _os_.unmarshalInt(_wt_);
				}
				break;
				case 62:
				{
					pIndex = _os_.unmarshalInt(_wt_);
				}
				break;
				default:
				{
					// Unknown indexes are skipped by their wire type.
					_os_.unmarshalSkipVar(_wt_);
				}
				break;
				} //end of switch
			} //end of while
		} 

	} // end of class RankGetOtherRolDetailInfoRe
} // end of namespace
