/*
 * Holds rankId, a list of RankDetailInfo beans, a long version, newRank and oldRank plus pIndex,
 * and moves them through an OctetsStream as a tagged record. The list is written as a nested block
 * of a count and then each element, with each element marshalled by RankDetailInfo itself.
 * unmarshal first swaps in a fresh list through init, then rebuilds each element with
 * RankDetailInfo.create and its own unmarshal. Scalars are written only when nonzero, and a zero
 * byte closes the record.
 */
using System;
using LanraRel.Bean;

namespace LanraRel.Bean
{
	public class RankGetInfoRe : IBean
	{
		public const int BEAN_TYPE = 522;
		public int pIndex = 0;
		public int rankId;
		public System.Collections.Generic.List<RankDetailInfo> ranks;
		public long version;
		public int newRank;
		public int oldRank;

		/// <summary>
		/// The list is always a new List filled from the given collection, so a null collection
		/// gives an empty list rather than a null field.
		/// </summary>
		public RankGetInfoRe(int rankId, System.Collections.Generic.ICollection<RankDetailInfo> ranks, long version, int newRank, int oldRank)
		{
			this.rankId = rankId;
			this.ranks = new System.Collections.Generic.List<RankDetailInfo>();
			if(ranks != null)
			{
				this.ranks.AddRange(ranks);
			} //end of if
			this.version = version;
			this.newRank = newRank;
			this.oldRank = oldRank;
		} 


        public RankGetInfoRe()
        {
        ranks = new System.Collections.Generic.List<RankDetailInfo>();
        } 




		public void reset()
		{
			rankId = 0;
			ranks.Clear();
			version = 0;
			newRank = 0;
			oldRank = 0;
		} 




		/// <summary>
		/// Empties this list and appends b's items; a null list in b leaves it empty.
		/// </summary>
		public void assign(ref RankGetInfoRe b)
		{
			rankId = b.rankId;
			ranks.Clear();
			if(b.ranks != null)
			{
				ranks.AddRange(b.ranks);
			} //end of if()
			version = b.version;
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




		/// <summary>
		/// Replaces the list instead of clearing it, so a reference kept to the old list no longer
		/// reflects this bean after unmarshal.
		/// </summary>
		public void init()
		{
		    ranks = new System.Collections.Generic.List<RankDetailInfo>();
		} 




		public static RankGetInfoRe create()
		{
			RankGetInfoRe ret = new RankGetInfoRe();
			return ret;
		} // end of create 




		public OctetsStream marshal(OctetsStream _os_)
		{
			if(rankId != 0)
			{
				_os_.marshal1(1 << 2 | 0).marshal(rankId);
			} //end of if()
			if(ranks != null && ranks.Count > 0)
			{
				// 2818 is (2 << 2 | 3) << 8 | 2: tag byte 11 for index 2 with wire type 3, then a
				// sub byte 2 that unmarshal reads as the element wire type, then the count. An
				// empty list writes nothing.
				_os_.marshal2((2 << 2 | 3) << 8 | 2).marshalUInt(ranks.Count);
				int _i0_ = 0;
				for(; _i0_ < ranks.Count; _i0_++)
				{
					_os_.marshal(ranks[_i0_]);
				} //end of for
			} //end of if()
			if(version != 0)
			{
				_os_.marshal1(3 << 2 | 0).marshal(version);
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
					// Clearing first means a repeated index 2 replaces earlier entries instead of
					// adding to them.
					ranks.Clear();
					// Only wire type 3 carries the count-and-elements block; other forms are
					// skipped and the list stays empty.
					if(_wt_ != 3)
					{
						_os_.unmarshalSkipVar(_wt_);
					}
					else
					{
						// The sub byte must be zero above its low three bits, or the block is
						// skipped.
						_wt_ = _os_.unmarshalUInt1();
						//check type vs var
						if((_wt_ >> 3) != 0)
						{
							_os_.unmarshalSkipVarSub(_wt_);
						}
						else
						{
							_wt_ &= 7;
							int _size0_ = _os_.unmarshalUInt();
							// Capacity is capped so a huge count does not reserve it all at once.
							// A count of 70000 reserves 65536, and the loop still reads all 70000
							// elements.
							ranks.Capacity = _size0_ < 65536 ? _size0_ : 65536;
							for(; _size0_ > 0; _size0_--)
							{
								ranks.Add(_os_.unmarshalBeanKV(RankDetailInfo.create(), _wt_));
							} //end of for()
						} //end of if else
					} //end of if else
				}
				break;
				case 3:
				{
					version = _os_.unmarshalLong(_wt_);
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
					_os_.unmarshalSkipVar(_wt_);
				}
				break;
				} //end of switch
			} //end of while
		} 

	} // end of class RankGetInfoRe
} // end of namespace
