/*
 * Holds an int rankId and two longs, followRid and followGid, plus pIndex, and moves them through
 * an OctetsStream as a tagged record. Each nonzero field gets a tag byte and its value, and a zero
 * byte closes the record. unmarshal dispatches on the field index until it meets that zero.
 */
using System;
using LanraRel.Bean;

namespace LanraRel.Bean
{
	public class RankFollowRole : IBean
	{
		public const int BEAN_TYPE = 1021;
		public int pIndex = 0;
		public int rankId;
		public long followRid;
		public long followGid;

		public RankFollowRole(int rankId, long followRid, long followGid)
		{
			this.rankId = rankId;
			this.followRid = followRid;
			this.followGid = followGid;
		} 


		public RankFollowRole()
		{
		} 




		public void reset()
		{
			rankId = 0;
			followRid = 0;
			followGid = 0;
		} 




		public void assign(ref RankFollowRole b)
		{
			rankId = b.rankId;
			followRid = b.followRid;
			followGid = b.followGid;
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




		public static RankFollowRole create()
		{
			RankFollowRole ret = new RankFollowRole();
			return ret;
		} // end of create 




		public OctetsStream marshal(OctetsStream _os_)
		{
			// Tags are 4, 8 and 12 for indexes 1 to 3. The two longs go through the long overload
			// of marshal and come back through unmarshalLong, so changing a field's type means
			// changing both methods.
			if(rankId != 0)
			{
				_os_.marshal1(1 << 2 | 0).marshal(rankId);
			} //end of if()
			if(followRid != 0)
			{
				_os_.marshal1(2 << 2 | 0).marshal(followRid);
			} //end of if()
			if(followGid != 0)
			{
				_os_.marshal1(3 << 2 | 0).marshal(followGid);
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
				// Tag 12 gives wire type 12 & 3 = 0 and index 3, which fills followGid.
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
					followRid = _os_.unmarshalLong(_wt_);
				}
				break;
				case 3:
				{
					followGid = _os_.unmarshalLong(_wt_);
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

	} // end of class RankFollowRole
} // end of namespace
