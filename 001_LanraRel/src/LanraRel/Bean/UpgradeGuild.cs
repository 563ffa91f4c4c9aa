/*
 * Carries a request holding a single type value and converts it to and from an OctetsStream,
 * writing a tag byte per nonzero field and then a closing zero byte.
 */
using System;

namespace LanraRel.Bean
{
	public class UpgradeGuild : IBean
	{
		public const int BEAN_TYPE = 2000;
		
		
		public int pIndex = 0;
		public int type = 0;
		
		
		public UpgradeGuild(int type)
		{
			this.type = type;
		}
		
		public UpgradeGuild()
		{
		}
		
		
		public void reset()
		{
			type = 0;
		}

		public void assign(ref UpgradeGuild b)
		{
			this.type = b.type;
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
			return this.pIndex;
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
		
		public static UpgradeGuild create()
		{
			UpgradeGuild _ = new UpgradeGuild();
			return _;
		}
	
	
		/// <summary>
		/// type goes out as tag 4 (field 1, kind 0) and pIndex as tag 248 (field 62), and each is
		/// written only when it is nonzero.
		/// </summary>
		public OctetsStream marshal(OctetsStream s)
		{
			if (this.type != 0)
			{
				s.marshal1(4).marshal(type);
			}
			if (this.pIndex != 0)
			{
				s.marshal1(248).marshal(this.pIndex);
			}
			return s.marshal1(0);
		}

		public OctetsStream unmarshal(OctetsStream s)
		{
			init();
			while (true)
			{
				int x = s.unmarshalUInt1();
				int t = x & 3;
				switch (x >> 2)
				{
					// A zero tag byte ends the object, and the same stream is handed back to the
					// caller.
					case 0:
						return s;
					case 1:
						this.type = s.unmarshalInt(t);
						break;
					case 62:
						this.pIndex = s.unmarshalInt(t);
						break;
					default:
						s.unmarshalSkipVar(t);
						break;
				}
			}
		}
	}
}
