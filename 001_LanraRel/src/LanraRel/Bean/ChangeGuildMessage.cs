/*
 * Message of type 283 carrying announcement and declaration strings plus pIndex. The constructors,
 * reset, assign and init all turn null into string.Empty, which marshal relies on when it reads
 * Length. Each string is written as field 1 or 2 with type bits 1 (tags 5 and 9) only when
 * non-empty. On decode, init first sets both to empty, so a missing string field decodes as empty
 * rather than keeping a prior value.
 */
using System;
using LanraRel.Bean;


namespace LanraRel.Bean {
	public class ChangeGuildMessage : IBean
	{
		public const int BEAN_TYPE = 283;
		public int pIndex;
		public string announcement;
		public string declaration;

		public ChangeGuildMessage(string announcement, string declaration)
		{
			this.announcement = announcement ?? string.Empty;
			this.declaration = declaration ?? string.Empty;
		}

		public ChangeGuildMessage()
		{
			this.announcement = string.Empty;
			this.declaration = string.Empty;
		}

		public void reset()
		{
			this.announcement = string.Empty;
			this.declaration = string.Empty;
		}

		public void assign(ref ChangeGuildMessage b)
		{
			// Strings are immutable, so sharing b's reference is enough; a null in b becomes
			// empty.
			this.announcement = b.announcement ?? string.Empty;
			this.declaration = b.declaration ?? string.Empty;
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
			this.announcement = string.Empty;
			this.declaration = string.Empty;
		}

		// 创建变量： XXX.create().xxx;
		public static ChangeGuildMessage create() 
		{ 
			ChangeGuildMessage v = new ChangeGuildMessage();
			return v;
		}

		public OctetsStream marshal(OctetsStream _os_)
		{
			if ( this.announcement.Length > 0 )
			{
				_os_.marshal1(5);
				_os_.marshal(this.announcement);
			}
			if ( this.declaration.Length > 0 )
			{
				// 9 is field 2 with type bits 1, the same value type as the announcement tag 5.
				_os_.marshal1(9);
				_os_.marshal(this.declaration);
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
					case 1: this.announcement = _os_.unmarshalString(tag_type); break;
					case 2: this.declaration = _os_.unmarshalString(tag_type); break;
					case 62: this.pIndex = _os_.unmarshalInt(tag_type); break;
					default: _os_.unmarshalSkipVar(tag_type); break;
				}
			}
		}
	}
}
