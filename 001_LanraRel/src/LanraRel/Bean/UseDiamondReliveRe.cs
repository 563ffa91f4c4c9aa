/*
 * Carries a reply made of a single status code, converted to and from an OctetsStream with
 * one-byte tags and a zero terminator.
 */
using System;

namespace LanraRel.Bean
{
	public class UseDiamondReliveRe : IBean
	{
		public const int BEAN_TYPE = 1261;
		
		
		public int pIndex = 0;
		public int ret = 0;
		
		
		public UseDiamondReliveRe(int ret)
		{
			this.ret = ret;
		}
		
		public UseDiamondReliveRe()
		{
		}
		
		
		public void reset()
		{
			ret = 0;
		}

		/// <summary>
		/// pIndex is not copied.
		/// </summary>
		public void assign(ref UseDiamondReliveRe b)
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
		
		public static UseDiamondReliveRe create()
		{
			UseDiamondReliveRe _ = new UseDiamondReliveRe();
			return _;
		}
	
	
		/// <summary>
		/// A ret of 0 writes nothing, so a reply with ret 0 and pIndex 0 encodes as just the single
		/// zero byte.
		/// </summary>
		public OctetsStream marshal(OctetsStream s)
		{
			if (this.ret != 0)
			{
				s.marshal1(4).marshal(ret);
			}
			if (this.pIndex != 0)
			{
				s.marshal1(248).marshal(this.pIndex);
			}
			return s.marshal1(0);
		}

		/// <summary>
		/// Tag 4 decodes as field 1 (ret) and tag 248 as field 62 (pIndex); every other id is
		/// skipped by its kind.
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
