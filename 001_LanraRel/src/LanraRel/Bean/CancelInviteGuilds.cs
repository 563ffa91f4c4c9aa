/*
 * Message of type 281 whose only encoded field is pIndex. marshal writes pIndex under field 62
 * only when it is non-zero, then a closing zero byte. unmarshal reads tags until it meets that
 * zero byte, keeps field 62 and skips any other field.
 */
using System;
using LanraRel.Bean;


namespace LanraRel.Bean {
	public class CancelInviteGuilds : IBean
	{
		public const int BEAN_TYPE = 281;
		public int pIndex;

		public CancelInviteGuilds()
		{

		}

		public void reset()
		{

		}

		public void assign(ref CancelInviteGuilds b)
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
			return 1024;
		}

		public void init()
		{

		}

		// 创建变量： XXX.create().xxx;
		public static CancelInviteGuilds create() 
		{ 
			CancelInviteGuilds v = new CancelInviteGuilds();
			return v;
		}

		public OctetsStream marshal(OctetsStream _os_)
		{
			if ( this.pIndex != 0 )
			{
				// 248 is 62 << 2 with type bits 0, the same tag that case 62 in unmarshal reads
				// back.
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
					case 62: this.pIndex = _os_.unmarshalInt(tag_type); break;
					default: _os_.unmarshalSkipVar(tag_type); break;
				}
			}
		}
	}
}
