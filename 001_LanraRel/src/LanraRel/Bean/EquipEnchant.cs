/*
 * Two integers, pos and isEquiped, plus pIndex, sent as message type 137 under headers 0x4, 0x8
 * and 0xf8 (ids 1, 2 and 0x3e) only when non-zero and closed by a zero byte; unmarshal reads them
 * back in any order until it meets that byte.
 */
using System;
namespace LanraRel.Bean
{
	public class EquipEnchant : IBean
	{
		public const int BEAN_TYPE = 137;
		public int pIndex = 0;
		public int pos;
		public int isEquiped;

		public EquipEnchant(int pos, int isEquiped)
		{
			this.pos = pos;
			this.isEquiped = isEquiped;
		}

		public EquipEnchant()
		{
		}
		
		public void reset()
		{
			pos = 0;
			isEquiped = 0;
		}

		public void assign(ref EquipEnchant b)
		{
			pos = b.pos;
			isEquiped = b.isEquiped;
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
			// 1<<8 is 256.
			return 1<<8;
		}

		/// <summary>
		/// Every field is an int, so there is nothing to allocate.
		/// </summary>
		public void init()
		{
		}
		
		public static EquipEnchant create()
		{
			EquipEnchant output = new EquipEnchant();
			return output;
		}
		
		public OctetsStream marshal(OctetsStream s)
		{
			if (0 != pos) 
			{
				s.marshal1(0x4).marshal(pos);
			}
			if (0 != isEquiped) 
			{
				s.marshal1(0x8).marshal(isEquiped);
			}
			if (0 != pIndex) 
			{
				s.marshal1(0xf8).marshal(pIndex);
			}
			return s.marshal1(0);
		}
		
		public OctetsStream unmarshal(OctetsStream s)
		{
			init();
			for (;;)
			{
				int head1 = s.unmarshalUInt1();
				int name = head1 & 0x3;
				switch (head1>>2)
				{
					case 0x0: 
						return s;
					case 0x1:
						pos = s.unmarshalInt(name);
						break;
					case 0x2:
						isEquiped = s.unmarshalInt(name);
						break;
					case 0x3e:
						pIndex = s.unmarshalInt(name);
						break;
					// Ids other than 1, 2 and 0x3e are skipped according to their kind.
					default:
						s.unmarshalSkipVar(name);
						break;
				}
			}
		}
	}
}
