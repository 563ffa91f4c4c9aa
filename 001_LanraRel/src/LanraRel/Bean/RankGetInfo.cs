/*
 * Holds an int rankId and a long version plus pIndex, and moves them through an OctetsStream as a
 * tagged record. Each nonzero field is a tag byte and its value, and a zero byte closes the
 * record. unmarshal dispatches on the field index until it meets that zero byte.
 */
using System;
using LanraRel.Bean;

namespace LanraRel.Bean
{
	public class RankGetInfo : IBean
	{
		public const int BEAN_TYPE = 521;
		public int pIndex = 0;
		public int rankId;
		public long version;

		public RankGetInfo(int rankId, long version)
		{
			this.rankId = rankId;
			this.version = version;
		} 


		public RankGetInfo()
		{
		} 




		public void reset()
		{
			rankId = 0;
			version = 0;
		} 




		public void assign(ref RankGetInfo b)
		{
			rankId = b.rankId;
			version = b.version;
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




		public static RankGetInfo create()
		{
			RankGetInfo ret = new RankGetInfo();
			return ret;
		} // end of create 




		public OctetsStream marshal(OctetsStream _os_)
		{
			if(rankId != 0)
			{
				// rankId takes tag 1 << 2 | 0 = 4, and version tag 8.
				_os_.marshal1(1 << 2 | 0).marshal(rankId);
			} //end of if()
			if(version != 0)
			{
				// version is a long and is read back with unmarshalLong, not unmarshalInt.
				_os_.marshal1(2 << 2 | 0).marshal(version);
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
				// Tag 8 splits into wire type 0 and index 2, which fills version.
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
					version = _os_.unmarshalLong(_wt_);
				}
				break;
				case 62:
				{
					pIndex = _os_.unmarshalInt(_wt_);
				}
				break;
				default:
				{
					// Unknown indexes are skipped by wire type.
					_os_.unmarshalSkipVar(_wt_);
				}
				break;
				} //end of switch
			} //end of while
		} 

	} // end of class RankGetInfo
} // end of namespace
