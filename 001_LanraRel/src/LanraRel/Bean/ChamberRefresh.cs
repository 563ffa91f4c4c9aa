/*
 * Message of type 763 whose only encoded field is pIndex, so reset and assign have nothing to do.
 * marshal writes tag 248 (field 62, type bits 0) and the value only when pIndex is non-zero, then
 * a zero end byte. A zero pIndex therefore encodes as that single byte.
 */
using System;
using LanraRel.Bean;


namespace LanraRel.Bean {
	public class ChamberRefresh : IBean
	{
		public const int BEAN_TYPE = 763;
		public int pIndex;

		public ChamberRefresh()
		{

		}

		public void reset()
		{

		}

		public void assign(ref ChamberRefresh b)
		{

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

		// 创建变量： XXX.create().xxx;
		public static ChamberRefresh create() 
		{ 
			ChamberRefresh v = new ChamberRefresh();
			return v;
		}

		public OctetsStream marshal(OctetsStream _os_)
		{
			if ( this.pIndex != 0 )
			{
				_os_.marshal1(248);
				_os_.marshal(this.pIndex);
			}
			return _os_.marshal1(0);
		}

		public OctetsStream unmarshal(OctetsStream _os_)
		{
			init();
			while ( true )
			{
				// Tag layout: the low two bits give the value type used to read or skip the value,
				// the rest give the field id, and id 0 ends the record.
				int tag = _os_.unmarshalUInt1();
				int tag_type = tag & 0x3;
				switch ( tag >> 2 )
				{
					case 0: return _os_;
					case 62: this.pIndex = _os_.unmarshalInt(tag_type); break;
					default: _os_.unmarshalSkipVar(tag_type); break;
				}
			}
		}
	}
}
