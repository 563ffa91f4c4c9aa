/*
 * Holds a nonce as an Octets buffer plus pIndex, under type 10. The nonce is written as field 1
 * with type bits 1 (tag 5) only when it is non-empty, and pIndex as field 62, followed by a
 * closing zero byte. unmarshal refills the nonce and skips unknown fields.
 */
using System;
using LanraRel.Bean;


namespace LanraRel.Bean {
	public class Challenge : IBean
	{
		public const int BEAN_TYPE = 10;
		public int pIndex;
		public Octets nonce;

		/// <summary>
		/// The buffer is always a fresh Octets(16), and a non-null argument's contents are brought
		/// in with replace, so a null nonce leaves it empty rather than null.
		/// </summary>
		public Challenge(Octets nonce)
		{
			this.nonce = new Octets(16);
			if ( nonce != null ) this.nonce.replace(nonce);
		}

		public Challenge()
		{
			this.nonce = new Octets(16);
		}

		public void reset()
		{
			this.nonce.clear();
		}

		public void assign(ref Challenge b)
		{
			if ( b.nonce != null ) this.nonce.replace(b.nonce);
			else this.nonce.clear();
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
			return 32; 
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
			return 32;
		}

		public void init()
		{
			this.nonce = new Octets(16);
		}

		// 创建变量： XXX.create().xxx;
		public static Challenge create() 
		{ 
			Challenge v = new Challenge();
			return v;
		}

		public OctetsStream marshal(OctetsStream _os_)
		{
			if ( !this.nonce.empty() )
			{
				_os_.marshal1(5);
				_os_.marshal(this.nonce);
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
			// init swaps in a new Octets before reading, so the nonce comes out empty unless field
			// 1 is present; a buffer fetched from nonce before the call is not touched.
			init();
			while ( true )
			{
				int tag = _os_.unmarshalUInt1();
				int tag_type = tag & 0x3;
				switch ( tag >> 2 )
				{
					case 0: return _os_;
					case 1: _os_.unmarshal(this.nonce, tag_type); break;
					case 62: this.pIndex = _os_.unmarshalInt(tag_type); break;
					default: _os_.unmarshalSkipVar(tag_type); break;
				}
			}
		}
	}
}
