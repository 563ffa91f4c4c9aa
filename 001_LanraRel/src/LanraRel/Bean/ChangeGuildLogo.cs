/*
 * Message of type 293 carrying two logo ints and pIndex. marshal emits logo1 as field 1 (tag 4),
 * logo2 as field 2 (tag 8) and pIndex as field 62 (tag 248), skipping any that are zero, then a
 * zero end byte. unmarshal maps those ids back and skips the others.
 */
using System;
using LanraRel.Bean;


namespace LanraRel.Bean {
	public class ChangeGuildLogo : IBean
	{
		public const int BEAN_TYPE = 293;
		public int pIndex;
		public int logo1;
		public int logo2;

		/// <summary>
		/// pIndex is not set here; it stays 0 until setPIndex or unmarshal assigns it.
		/// </summary>
		public ChangeGuildLogo(int logo1, int logo2)
		{
			this.logo1 = logo1;
			this.logo2 = logo2;
		}

		public ChangeGuildLogo()
		{

		}

		public void reset()
		{
			this.logo1 = 0;
			this.logo2 = 0;
		}

		public void assign(ref ChangeGuildLogo b)
		{
			this.logo1 = b.logo1;
			this.logo2 = b.logo2;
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

		// 创建变量： XXX.create().xxx;
		public static ChangeGuildLogo create() 
		{ 
			ChangeGuildLogo v = new ChangeGuildLogo();
			return v;
		}

		public OctetsStream marshal(OctetsStream _os_)
		{
			if ( this.logo1 != 0 )
			{
				_os_.marshal1(4);
				_os_.marshal(this.logo1);
			}
			if ( this.logo2 != 0 )
			{
				_os_.marshal1(8);
				_os_.marshal(this.logo2);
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
			// init is empty, so logo1 and logo2 are overwritten only when their fields appear in
			// the stream. Call reset first if absent fields should decode as 0.
			init();
			while ( true )
			{
				int tag = _os_.unmarshalUInt1();
				int tag_type = tag & 0x3;
				switch ( tag >> 2 )
				{
					case 0: return _os_;
					case 1: this.logo1 = _os_.unmarshalInt(tag_type); break;
					case 2: this.logo2 = _os_.unmarshalInt(tag_type); break;
					case 62: this.pIndex = _os_.unmarshalInt(tag_type); break;
					default: _os_.unmarshalSkipVar(tag_type); break;
				}
			}
		}
	}
}
