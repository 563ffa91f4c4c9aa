/*
 * Holds a result code of type 825 and the resulting ClientGodStone list. It uses the same tag
 * scheme as the other beans: ret as field 1, the list as field 2 with a two-byte header and count,
 * pIndex as field 62, then a zero end byte.
 */
using System;
using System.Collections.Generic;

namespace LanraRel.Bean
{
	public class GodStoneUseRe : IBean
	{
		public const int BEAN_TYPE = 825;
		public int pIndex;
		public int ret;
		public List<ClientGodStone>newGodStone;
		
		public
		GodStoneUseRe(int ret,ICollection<ClientGodStone>newGodStone)
		{
			this.ret = ret;
			// A null collection gives an empty list, which marshal then leaves off the wire.
			this.newGodStone = new List<ClientGodStone>();
			if (newGodStone != null)
			{
				this.newGodStone.AddRange(newGodStone);
			}
		}
		
		public
		GodStoneUseRe()
		{
			this.newGodStone = new List<ClientGodStone>();
		}
		
		public void reset()
		{
			ret = 0;
			newGodStone.Clear();
		}
		
		public void assign(ref GodStoneUseRe b)
		{
			ret = b.ret;
			// Only element references are copied into this bean's own list; the ClientGodStone
			// objects themselves are shared with b.
			newGodStone.Clear();
			if (b.newGodStone != null)
			{
				newGodStone.AddRange(b.newGodStone);
			}
		}
		
		public int Type()
		{
			return 825;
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
			return 256;
		}
		
		public void init()
		{
			newGodStone = new List<ClientGodStone>();
		}
		
		public static
		GodStoneUseRe create()
		{
			GodStoneUseRe ret = new GodStoneUseRe();
			return ret;
		}
		
		public OctetsStream marshal(OctetsStream os)
		{
			if (ret != 0)
			{
				os.marshal1(4).marshal(ret);
			}
			if (newGodStone != null && newGodStone.Count > 0)
			{
				// 2818 splits into tag 0x0B (field 2, wire type 3) and element type 2, which
				// unmarshal passes to unmarshalBeanKV.
				os.marshal2(2818).marshalUInt(newGodStone.Count);
				for (int i = 0; i < newGodStone.Count; ++i)
				{
					os.marshal(newGodStone[i]);
				}
			}
			if (pIndex != 0)
			{
				os.marshal1(248).marshal(pIndex);
			}
			return os.marshal1(0);
		}
		
		public OctetsStream unmarshal(OctetsStream os)
		{
			// init renews only the list. ret is not reset, so on a reused object a stream without
			// field 1 keeps the previous ret.
			init();
			
			for (;;)
			{
				int iv = os.unmarshalUInt1();
				int type = iv & 3;
				
				switch (iv >> 2)
				{
					case 0:
						// eof
						return os;
					
					case 1:
						// int ret
						ret = os.unmarshalInt(type);
						break;
					case 2:
						// List<ClientGodStone> newGodStone
						newGodStone.Clear();
						if (type == 3)
						{
							type = os.unmarshalUInt1();
							if (type >> 3 != 0)
							{
								os.unmarshalSkipVarSub(type);
								break;
							}
							type &= 7;
							int siz1 = os.unmarshalUInt();
							newGodStone.Capacity = siz1 < 0x10000 ? siz1 : 0x10000;
							for (; siz1 > 0; --siz1)
							{
								// Each element decodes into a fresh ClientGodStone from create, so
								// no two entries share an object.
								newGodStone.Add(os.unmarshalBeanKV( ClientGodStone.create(), type ));
							}
						}
						else
						{
							os.unmarshalSkipVar(type);
						}
						break;
					case 62:
						pIndex = os.unmarshalInt(type);
						break;
					
					default:
						os.unmarshalSkipVar(type);
						break;
				}
			}
		}
		
		
	}
}
