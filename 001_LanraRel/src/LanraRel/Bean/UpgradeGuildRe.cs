/*
 * Carries a reply with a status code, a type and a 64-bit lastUpTime, and converts it to and from
 * an OctetsStream. Nonzero fields are written as a tag byte plus a value and closed by a zero
 * byte, and unmarshal loops over tags until it meets that zero.
 */
using System;

namespace LanraRel.Bean
{
	public class UpgradeGuildRe : IBean
	{
		public const int BEAN_TYPE = 2001;
		
		
		public int pIndex = 0;
		public int ret = 0;
		public int type = 0;
		/// <summary>
		/// The only long field here: it is written with the long overload of marshal and read back
		/// with unmarshalLong as field 3.
		/// </summary>
		public long lastUpTime = 0;
		
		
		public UpgradeGuildRe(int ret, int type, long lastUpTime)
		{
			this.ret = ret;
			this.type = type;
			this.lastUpTime = lastUpTime;
		}
		
		public UpgradeGuildRe()
		{
		}
		
		
		public void reset()
		{
			ret = 0;
			type = 0;
			lastUpTime = 0;
		}

		/// <summary>
		/// Copies the three reply fields from b but not pIndex.
		/// </summary>
		public void assign(ref UpgradeGuildRe b)
		{
			this.ret = b.ret;
			this.type = b.type;
			this.lastUpTime = b.lastUpTime;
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
			return 1024;
		}
	
		public void init()
		{
		}
		
		public static UpgradeGuildRe create()
		{
			UpgradeGuildRe _ = new UpgradeGuildRe();
			return _;
		}
	
	
		public OctetsStream marshal(OctetsStream s)
		{
			if (this.ret != 0)
			{
				s.marshal1(4).marshal(ret);
			}
			if (this.type != 0)
			{
				s.marshal1(8).marshal(type);
			}
			if (this.lastUpTime != 0)
			{
				s.marshal1(12).marshal(lastUpTime);
			}
			if (this.pIndex != 0)
			{
				s.marshal1(248).marshal(this.pIndex);
			}
			return s.marshal1(0);
		}

		/// <summary>
		/// Fields may arrive in any order, and a repeated field overwrites the earlier value
		/// because each case assigns directly.
		/// </summary>
		public OctetsStream unmarshal(OctetsStream s)
		{
			init();
			while (true)
			{
				int x = s.unmarshalUInt1();
				int t = x & 3;
				switch (x >> 2)
				{
					case 0:
						return s;
					case 1:
						this.ret = s.unmarshalInt(t);
						break;
					case 2:
						this.type = s.unmarshalInt(t);
						break;
					case 3:
						this.lastUpTime = s.unmarshalLong(t);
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
