/*
 * Message of type 294 carrying ret, guildVersion and pIndex. Each is encoded only when non-zero,
 * as a one-byte tag plus value, and a zero byte ends the record. unmarshal reads tags until field
 * id 0 and skips any id other than 1, 10 and 62.
 */
using System;
using LanraRel.Bean;


namespace LanraRel.Bean {
	public class ChangeGuildLogoRe : IBean
	{
		public const int BEAN_TYPE = 294;
		public int pIndex;
		public int ret;
		public int guildVersion;

		public ChangeGuildLogoRe(int ret, int guildVersion)
		{
			this.ret = ret;
			this.guildVersion = guildVersion;
		}

		public ChangeGuildLogoRe()
		{

		}

		/// <summary>
		/// reset and assign cover only ret and guildVersion; pIndex is kept.
		/// </summary>
		public void reset()
		{
			this.ret = 0;
			this.guildVersion = 0;
		}

		public void assign(ref ChangeGuildLogoRe b)
		{
			this.ret = b.ret;
			this.guildVersion = b.guildVersion;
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
		public static ChangeGuildLogoRe create() 
		{ 
			ChangeGuildLogoRe v = new ChangeGuildLogoRe();
			return v;
		}

		public OctetsStream marshal(OctetsStream _os_)
		{
			if ( this.ret != 0 )
			{
				_os_.marshal1(4);
				_os_.marshal(this.ret);
			}
			if ( this.guildVersion != 0 )
			{
				// 40 is field 10 with type bits 0, matching case 10 in unmarshal.
				// CancelInviteGuildsRe puts its guildVersion at field 2 instead, so the two
				// encodings of that field differ.
				_os_.marshal1(40);
				_os_.marshal(this.guildVersion);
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
			init();
			while ( true )
			{
				int tag = _os_.unmarshalUInt1();
				int tag_type = tag & 0x3;
				switch ( tag >> 2 )
				{
					case 0: return _os_;
					case 1: this.ret = _os_.unmarshalInt(tag_type); break;
					case 10: this.guildVersion = _os_.unmarshalInt(tag_type); break;
					case 62: this.pIndex = _os_.unmarshalInt(tag_type); break;
					default: _os_.unmarshalSkipVar(tag_type); break;
				}
			}
		}
	}
}
