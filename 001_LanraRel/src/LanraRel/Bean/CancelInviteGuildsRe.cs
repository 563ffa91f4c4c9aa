/*
 * Message of type 282 carrying ret and guildVersion plus pIndex. Each non-zero int goes out as a
 * one-byte tag and its value, in field order 1, 2, 62, and a zero byte ends the record. unmarshal
 * dispatches on the tag's upper bits, uses the low two bits as the value type, and skips any id it
 * does not know.
 */
using System;
using LanraRel.Bean;


namespace LanraRel.Bean {
	public class CancelInviteGuildsRe : IBean
	{
		public const int BEAN_TYPE = 282;
		public int pIndex;
		public int ret;
		public int guildVersion;

		public CancelInviteGuildsRe(int ret, int guildVersion)
		{
			this.ret = ret;
			this.guildVersion = guildVersion;
		}

		public CancelInviteGuildsRe()
		{

		}

		/// <summary>
		/// Clears ret and guildVersion but leaves pIndex as it is; assign likewise copies only
		/// those two fields.
		/// </summary>
		public void reset()
		{
			this.ret = 0;
			this.guildVersion = 0;
		}

		public void assign(ref CancelInviteGuildsRe b)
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
		public static CancelInviteGuildsRe create() 
		{ 
			CancelInviteGuildsRe v = new CancelInviteGuildsRe();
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
				_os_.marshal1(8);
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
			// init does nothing here, so unmarshal overwrites only the fields present in the
			// stream. marshal leaves out zero fields, so a reused instance keeps its earlier
			// values for them unless reset is called first.
			init();
			while ( true )
			{
				int tag = _os_.unmarshalUInt1();
				int tag_type = tag & 0x3;
				switch ( tag >> 2 )
				{
					case 0: return _os_;
					case 1: this.ret = _os_.unmarshalInt(tag_type); break;
					case 2: this.guildVersion = _os_.unmarshalInt(tag_type); break;
					case 62: this.pIndex = _os_.unmarshalInt(tag_type); break;
					default: _os_.unmarshalSkipVar(tag_type); break;
				}
			}
		}
	}
}
