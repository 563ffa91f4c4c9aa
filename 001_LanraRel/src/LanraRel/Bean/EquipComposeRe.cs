/*
 * Carries a list of BagItem results as message type 74, encoded in the same tagged format: the
 * list goes under id 1 when non-empty, pIndex under id 0x3e when non-zero, then a zero terminator.
 * unmarshal calls init to get a fresh list, then reads headers until that terminator.
 */
using System;
using System.Collections;
using System.Collections.Generic;
namespace LanraRel.Bean
{
	public class EquipComposeRe : IBean
	{
		public const int BEAN_TYPE = 74;
		public int pIndex = 0;
		public List<BagItem> product;

		/// <summary>
		/// The argument is copied into a new list; null gives an empty list.
		/// </summary>
		public EquipComposeRe(ICollection<BagItem> product)
		{
			this.product = new List<BagItem>();
			if (null != product)
			{
				this.product.AddRange(product);
			}
		}

		public EquipComposeRe()
		{
			product = new List<BagItem>();
		}
		
		public void reset()
		{
			product.Clear();
		}

		public void assign(ref EquipComposeRe b)
		{
			product.Clear();
			if (null != b.product)
			{
				product.AddRange(b.product);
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
		
		/// <summary>
		/// 1&lt;&lt;9 is 512.
		/// </summary>
		public int maxSize()
		{
			return 1<<9;
		}

		/// <summary>
		/// Replaces the list instead of clearing it, so a list taken from product earlier keeps its
		/// items.
		/// </summary>
		public void init()
		{
			product = new List<BagItem>();
		}
		
		public static EquipComposeRe create()
		{
			EquipComposeRe output = new EquipComposeRe();
			return output;
		}
		
		public OctetsStream marshal(OctetsStream s)
		{
			if (null != product && product.Count > 0) 
			{
				// 0x702 is byte 0x07 (id 1, kind 3) followed by element kind 2 for nested beans,
				// then the count and each BagItem.
				s.marshal2(0x702).marshalUInt(product.Count);
				for (int i = 0; i < product.Count; ++i)
				{
					s.marshal(product[i]);
				}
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
						product.Clear();
						if (0x3 != name)
						{
							s.unmarshalSkipVar(name);
						}
						else
						{
							name = s.unmarshalUInt1();
							// A second header byte above 7 is a layout not read here and is
							// skipped; otherwise its low three bits are the element kind.
							if (0 != (name>>3))
							{
								s.unmarshalSkipVarSub(name);
							}
							else
							{
								name &= 0x7;
								int count = s.unmarshalUInt();
								// Reservation is capped at 65536, but every counted element is
								// still read.
								product.Capacity = count < 0x10000 ? count : 0x10000;
								for (; count > 0; --count)
								{
									product.Add(s.unmarshalBeanKV(BagItem.create(), name));
								}
							}
						}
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
