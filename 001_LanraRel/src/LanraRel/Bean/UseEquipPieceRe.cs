/*
 * Carries a reply with a status code and a list of BagItem beans, and converts it to and from an
 * OctetsStream. ret is a tagged scalar, and the list is one field with a two-byte header, a count
 * and each item marshalled in turn; a zero byte ends the object. unmarshal builds each item from
 * BagItem.create() before filling it from the stream.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace LanraRel.Bean
{
	public class UseEquipPieceRe : IBean
	{
		public const int BEAN_TYPE = 1312;
		
		
		public int pIndex = 0;
		public int ret = 0;
		public List<BagItem> bagItems;
		
		
		public UseEquipPieceRe(int ret, ICollection<BagItem> bagItems)
		{
			this.ret = ret;
			this.bagItems = new List<BagItem>();
			if (bagItems != null)
			{
				this.bagItems.AddRange(bagItems);
			}
		}
		
		public UseEquipPieceRe()
		{
			bagItems = new List<BagItem>();
		}
		
		
		public void reset()
		{
			ret = 0;
			bagItems.Clear();
		}

		/// <summary>
		/// Adds b's elements as they are, without calling assign on each BagItem.
		/// </summary>
		public void assign(ref UseEquipPieceRe b)
		{
			this.ret = b.ret;
			bagItems.Clear();
			if (b.bagItems != null)
			{
				bagItems.AddRange(b.bagItems);
			}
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
			bagItems = new List<BagItem>();
		}
		
		public static UseEquipPieceRe create()
		{
			UseEquipPieceRe _ = new UseEquipPieceRe();
			return _;
		}
	
	
		public OctetsStream marshal(OctetsStream s)
		{
			if (this.ret != 0)
			{
				s.marshal1(4).marshal(ret);
			}
			if (this.bagItems != null && bagItems.Count > 0)
			{
				// 2818 is 0x0B02: the high byte 11 gives field 2 with kind 3, and the low byte 2
				// is the element kind passed as t to unmarshalBeanKV when the list is read back.
				s.marshal2(2818).marshalUInt(bagItems.Count);
				for (int i = 0; i < bagItems.Count; ++i)
				{
					s.marshal(bagItems[i]);
				}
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
					case 0:
						return s;
					case 1:
						this.ret = s.unmarshalInt(t);
						break;
					case 2:
						bagItems.Clear();
						if (t == 3)
						{
							t = s.unmarshalUInt1();
							if ((t >> 3) == 0)
							{
								t &= 7;
								int n = s.unmarshalUInt();
								// Capacity is capped at 65536 only as a starting size; all n items
								// are still read.
								bagItems.Capacity = n < 65536 ? n : 65536;
								for (; n > 0; --n)
								{
									bagItems.Add(s.unmarshalBeanKV(BagItem.create(), t));
								}
							}
							else
							{
								s.unmarshalSkipVarSub(t);
							}
						}
						else
						{
							s.unmarshalSkipVar(t);
						}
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
