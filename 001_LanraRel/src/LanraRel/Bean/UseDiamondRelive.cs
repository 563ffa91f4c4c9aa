/*
 * Carries a request with one rebornNeedDiamond amount and converts it to and from an OctetsStream
 * as tagged fields ending with a zero byte.
 */
using System;

namespace LanraRel.Bean
{
	public class UseDiamondRelive : IBean
	{
		public const int BEAN_TYPE = 1260;
		
		
		public int pIndex = 0;
		public int rebornNeedDiamond = 0;
		
		
		public UseDiamondRelive(int rebornNeedDiamond)
		{
			this.rebornNeedDiamond = rebornNeedDiamond;
		}
		
		public UseDiamondRelive()
		{
		}
		
		
		/// <summary>
		/// Resets the amount but not pIndex.
		/// </summary>
		public void reset()
		{
			rebornNeedDiamond = 0;
		}

		public void assign(ref UseDiamondRelive b)
		{
			this.rebornNeedDiamond = b.rebornNeedDiamond;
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
		
		public static UseDiamondRelive create()
		{
			UseDiamondRelive _ = new UseDiamondRelive();
			return _;
		}
	
	
		/// <summary>
		/// The amount is written under tag 4 only when it is nonzero, so for a freshly created
		/// reader an amount of 0 and an absent field decode the same way.
		/// </summary>
		public OctetsStream marshal(OctetsStream s)
		{
			if (this.rebornNeedDiamond != 0)
			{
				s.marshal1(4).marshal(rebornNeedDiamond);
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
				// Each pass reads one tag byte, and the loop's only exit is the zero tag.
				int x = s.unmarshalUInt1();
				int t = x & 3;
				switch (x >> 2)
				{
					case 0:
						return s;
					case 1:
						this.rebornNeedDiamond = s.unmarshalInt(t);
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
