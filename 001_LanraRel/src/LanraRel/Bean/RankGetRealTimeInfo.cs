/*
 * Holds a single int rankId plus pIndex, and moves them through an OctetsStream as a tagged
 * record. marshal writes tag 4 and the value when rankId is nonzero, and tag 248 when pIndex is
 * nonzero, then a zero byte. unmarshal reads until that zero byte.
 */
using System;
using LanraRel.Bean;

namespace LanraRel.Bean
{
	public class RankGetRealTimeInfo : IBean
	{
		public const int BEAN_TYPE = 534;
		public int pIndex = 0;
		public int rankId;

		public RankGetRealTimeInfo(int rankId)
		{
			this.rankId = rankId;
		} 


		public RankGetRealTimeInfo()
		{
		} 




		public void reset()
		{
			rankId = 0;
		} 




		public void assign(ref RankGetRealTimeInfo b)
		{
			rankId = b.rankId;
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




		public static RankGetRealTimeInfo create()
		{
			RankGetRealTimeInfo ret = new RankGetRealTimeInfo();
			return ret;
		} // end of create 




		public OctetsStream marshal(OctetsStream _os_)
		{
			// With both fields zero, marshal writes only the closing zero byte, and unmarshal of
			// that byte leaves the fields as they were.
			if(rankId != 0)
			{
				_os_.marshal1(1 << 2 | 0).marshal(rankId);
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
				case 62:
				{
					pIndex = _os_.unmarshalInt(_wt_);
				}
				break;
				default:
				{
					// Unknown indexes are skipped by wire type, so extra fields in the stream are
					// tolerated.
					_os_.unmarshalSkipVar(_wt_);
				}
				break;
				} //end of switch
			} //end of while
		} 

	} // end of class RankGetRealTimeInfo
} // end of namespace
