/*
 * Holds ret, rankId, a long followRid and an int follow plus pIndex, and moves them through an
 * OctetsStream as a tagged record. Each nonzero field gets a tag byte and its value, and a zero
 * byte closes the record. unmarshal routes each index to its field until the zero byte. Fields
 * missing from the stream keep the values the object already had, since init does nothing here.
 */
using System;
using LanraRel.Bean;

namespace LanraRel.Bean
{
	public class RankFollowRoleRe : IBean
	{
		public const int BEAN_TYPE = 1022;
		public int pIndex = 0;
		public int ret;
		public int rankId;
		public long followRid;
		public int follow;

		public RankFollowRoleRe(int ret, int rankId, long followRid, int follow)
		{
			this.ret = ret;
			this.rankId = rankId;
			this.followRid = followRid;
			this.follow = follow;
		} 


		public RankFollowRoleRe()
		{
		} 




		public void reset()
		{
			ret = 0;
			rankId = 0;
			followRid = 0;
			follow = 0;
		} 




		public void assign(ref RankFollowRoleRe b)
		{
			ret = b.ret;
			rankId = b.rankId;
			followRid = b.followRid;
			follow = b.follow;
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




		public static RankFollowRoleRe create()
		{
			RankFollowRoleRe ret = new RankFollowRoleRe();
			return ret;
		} // end of create 




		public OctetsStream marshal(OctetsStream _os_)
		{
			// Indexes run 1 to 4, tags 4, 8, 12 and 16. Index 3 is the long followRid here, so
			// RankFollowRole's layout, where index 3 is followGid, cannot be read with this class.
			if(ret != 0)
			{
				_os_.marshal1(1 << 2 | 0).marshal(ret);
			} //end of if()
			if(rankId != 0)
			{
				_os_.marshal1(2 << 2 | 0).marshal(rankId);
			} //end of if()
			if(followRid != 0)
			{
				_os_.marshal1(3 << 2 | 0).marshal(followRid);
			} //end of if()
			if(follow != 0)
			{
				_os_.marshal1(4 << 2 | 0).marshal(follow);
			} //end of if()
			if(pIndex != 0)
			{
				// pIndex sits at index 62, tag 248, and is written only when nonzero.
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
				// Index 0 is the closing byte written by marshal and ends the loop.
				case 0:
					return _os_;
				case 1:
				{
					ret = _os_.unmarshalInt(_wt_);
				}
				break;
				case 2:
				{
					rankId = _os_.unmarshalInt(_wt_);
				}
				break;
				case 3:
				{
					// Read as a long to match the long value marshal wrote for index 3.
					followRid = _os_.unmarshalLong(_wt_);
				}
				break;
				case 4:
				{
					follow = _os_.unmarshalInt(_wt_);
				}
				break;
				case 62:
				{
					pIndex = _os_.unmarshalInt(_wt_);
				}
				break;
				default:
				{
					_os_.unmarshalSkipVar(_wt_);
				}
				break;
				} //end of switch
			} //end of while
		} 

	} // end of class RankFollowRoleRe
} // end of namespace
