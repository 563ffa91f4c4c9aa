/*
 * A single result code ret, sent as message type 138 under header 0x4 (id 1) when non-zero and
 * read back by case 0x1, with pIndex under 0xf8 and a zero byte ending the encoding.
 */
using System;
namespace LanraRel.Bean
{
	public class EquipEnchantRe : IBean
	{
		public const int BEAN_TYPE = 138;
		public int pIndex = 0;
		public int ret;

		public EquipEnchantRe(int ret)
		{
			this.ret = ret;
		}

		public EquipEnchantRe()
		{
		}
		
		public void reset()
		{
			ret = 0;
		}

		public void assign(ref EquipEnchantRe b)
		{
			ret = b.ret;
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

		public void init()
		{
		}
		
		public static EquipEnchantRe create()
		{
			EquipEnchantRe output = new EquipEnchantRe();
			return output;
		}
		
		/// <summary>
		/// A zero ret is omitted, so with pIndex also 0 the output is only the terminator byte, and
		/// a fresh object decoding it keeps ret at 0.
		/// </summary>
		public OctetsStream marshal(OctetsStream s)
		{
			if (0 != ret) 
			{
				s.marshal1(0x4).marshal(ret);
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
						ret = s.unmarshalInt(name);
						break;
					case 0x3e:
						pIndex = s.unmarshalInt(name);
						break;
					default:
						s.unmarshalSkipVar(name);
						break;
				}
			}
		}
	}
}
