/*
 * Carries a request with no data fields of its own. On the wire it holds at most pIndex, under tag
 * 248, followed by the zero terminator.
 */
using System;

namespace LanraRel.Bean
{
	public class UseFishPool : IBean
	{
		public const int BEAN_TYPE = 115;
		
		
		public int pIndex = 0;
		
		public UseFishPool()
		{
		}
		
		
		/// <summary>
		/// reset, assign and init have nothing to do, because pIndex is the only field and none of
		/// them touch it.
		/// </summary>
		public void reset()
		{
		}

		public void assign(ref UseFishPool b)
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
		
		public static UseFishPool create()
		{
			UseFishPool _ = new UseFishPool();
			return _;
		}
	
	
		public OctetsStream marshal(OctetsStream s)
		{
			// With pIndex 0 the whole encoding is the single zero byte.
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
					case 0:
						return s;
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
