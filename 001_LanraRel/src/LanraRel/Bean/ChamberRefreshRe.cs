/*
 * Message of type 764 carrying a ret code and pIndex. ret is tagged 4 (field 1) and pIndex 248
 * (field 62), each written only when non-zero, then a zero end byte. unmarshal reverses this and
 * skips unknown ids through unmarshalSkipVar.
 */
using System;
using LanraRel.Bean;


namespace LanraRel.Bean {
	public class ChamberRefreshRe : IBean
	{
		public const int BEAN_TYPE = 764;
		public int pIndex;
		public int ret;

		public ChamberRefreshRe(int ret)
		{
			this.ret = ret;
		}

		public ChamberRefreshRe()
		{

		}

		/// <summary>
		/// reset and assign touch only ret; pIndex is kept.
		/// </summary>
		public void reset()
		{
			this.ret = 0;
		}

		public void assign(ref ChamberRefreshRe b)
		{
			this.ret = b.ret;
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
		public static ChamberRefreshRe create() 
		{ 
			ChamberRefreshRe v = new ChamberRefreshRe();
			return v;
		}

		public OctetsStream marshal(OctetsStream _os_)
		{
			if ( this.ret != 0 )
			{
				_os_.marshal1(4);
				_os_.marshal(this.ret);
			}
			if ( this.pIndex != 0 )
			{
				_os_.marshal1(248);
				_os_.marshal(this.pIndex);
			}
			return _os_.marshal1(0);
		}

		public OctetsStream unmarshal(OctetsStream _os_)
		{
			// Because init is empty, fields absent from the stream keep their prior values: an
			// instance with ret 5 still has ret 5 after decoding a stream that holds only pIndex.
			init();
			while ( true )
			{
				int tag = _os_.unmarshalUInt1();
				int tag_type = tag & 0x3;
				switch ( tag >> 2 )
				{
					case 0: return _os_;
					case 1: this.ret = _os_.unmarshalInt(tag_type); break;
					case 62: this.pIndex = _os_.unmarshalInt(tag_type); break;
					default: _os_.unmarshalSkipVar(tag_type); break;
				}
			}
		}
	}
}
