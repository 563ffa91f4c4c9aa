/*
 * Holds a detail byte buffer, a long id and a follow value plus pIndex, and moves them through an
 * OctetsStream as a tagged record. detail is the only field sent with wire type 1, and no field
 * uses index 1. The other fields take wire type 0 and are written only when nonzero. A zero byte
 * closes the record.
 */
using System;
using LanraRel.Bean;

namespace LanraRel.Bean
{
	public class RankDetailInfo : IBean
	{
		public const int BEAN_TYPE = 523;
		public int pIndex = 0;
		public Octets detail;
		public long id;
		public int follow;

		/// <summary>
		/// detail is always a fresh Octets with the argument's bytes copied in through replace, so
		/// a null argument gives an empty buffer, not a null field.
		/// </summary>
		public RankDetailInfo(Octets detail, long id, int follow)
		{
		    this.detail = new Octets();
		    if(detail != null)
		    {
			    this.detail.replace(detail);
		    } //end of if
			this.id = id;
			this.follow = follow;
		} 


        public RankDetailInfo()
        {
            detail = new Octets();
        } 




		public void reset()
		{
			detail.clear();
			id = 0;
			follow = 0;
		} 




		/// <summary>
		/// A null detail in b clears this buffer rather than keeping the old bytes.
		/// </summary>
		public void assign(ref RankDetailInfo b)
		{
			if(b.detail != null)
			{
				detail.replace(b.detail);
			}
			else
			{
				detail.clear();
			} //end of if
			id = b.id;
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




		/// <summary>
		/// unmarshal calls this first, so bytes from an earlier read are dropped before field 2 is
		/// filled.
		/// </summary>
		public void init()
		{
            detail = new Octets();
		} 




		public static RankDetailInfo create()
		{
			RankDetailInfo ret = new RankDetailInfo();
			return ret;
		} // end of create 




		public OctetsStream marshal(OctetsStream _os_)
		{
			if(!detail.empty())
			{
				// Tag 2 << 2 | 1 = 9 is index 2 with wire type 1; unmarshal hands that wire type
				// back when it fills detail in place.
				_os_.marshal1(2 << 2 | 1).marshal(detail);
			} //end of if()
			if(id != 0)
			{
				_os_.marshal1(3 << 2 | 0).marshal(id);
			} //end of if()
			if(follow != 0)
			{
				_os_.marshal1(4 << 2 | 0).marshal(follow);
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
				case 2:
				{
					_os_.unmarshal(detail, _wt_);
				}
				break;
				case 3:
				{
					// id is a long on both sides, written through the long overload of marshal and
					// read with unmarshalLong.
					id = _os_.unmarshalLong(_wt_);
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

	} // end of class RankDetailInfo
} // end of namespace
