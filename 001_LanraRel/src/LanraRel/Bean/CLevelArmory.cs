/*
 * Pairs a list of int positions with a list of BagItem beans and carries an isActive flag. Lists
 * become collection fields 1 and 2, and the flag becomes field 3 holding a single byte 1 when
 * true. unmarshal starts from new lists made by init, so earlier contents never mix into a decode,
 * although isActive keeps its old value when field 3 is absent.
 */
using System;
using System.Collections.Generic;

namespace LanraRel.Bean
{
	public class CLevelArmory : IBean
	{
		public const int BEAN_TYPE = 2147287172;
		public int pIndex;
		public List<int> itemsPos;
		public List<BagItem> items;
		public bool isActive;

		/// <summary>
		/// Both lists are fresh copies of the arguments, and null is treated as empty. The BagItem
		/// objects are not cloned.
		/// </summary>
		public CLevelArmory(ICollection<int> itemsPos, ICollection<BagItem> items, bool isActive)
		{
			this.itemsPos = new List<int>();
			if (itemsPos != null)
				this.itemsPos.AddRange(itemsPos);
			this.items = new List<BagItem>();
			if (items != null)
				this.items.AddRange(items);
			this.isActive = isActive;
		}

		public CLevelArmory()
		{
			itemsPos = new List<int>();
			items = new List<BagItem>();
		}

		public void reset()
		{
			itemsPos.Clear();
			items.Clear();
			isActive = false;
		}

		/// <summary>
		/// Refills this object's existing lists from b; items then refers to the same BagItem
		/// instances as b. pIndex is left alone.
		/// </summary>
		public void assign(ref CLevelArmory b)
		{
			itemsPos.Clear();
			if (b.itemsPos != null)
				itemsPos.AddRange(b.itemsPos);
			items.Clear();
			if (b.items != null)
				items.AddRange(b.items);
			isActive = b.isActive;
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
			itemsPos = new List<int>();
			items = new List<BagItem>();
		}

		public static CLevelArmory create()
		{
			CLevelArmory r = new CLevelArmory();
			return r;
		}

		public OctetsStream marshal(OctetsStream s)
		{
			if (itemsPos != null && itemsPos.Count > 0)
			{
				// Header 7 then 0: field 1 with collection type 3, element type int. The count
				// follows, then each position.
				s.marshal2((((1 << 2) | 3) << 8) | 0).marshalUInt(itemsPos.Count);
				for (int local_1 = 0; local_1 < itemsPos.Count; local_1++)
				{
					s.marshal(itemsPos[local_1]);
				}
			}
			if (items != null && items.Count > 0)
			{
				// Element type 2 in the low header byte makes the reader decode each entry as a
				// BagItem bean.
				s.marshal2((((2 << 2) | 3) << 8) | 2).marshalUInt(items.Count);
				for (int local_2 = 0; local_2 < items.Count; local_2++)
				{
					s.marshal(items[local_2]);
				}
			}
			// (2 << 2) | 4 is 12, which is field 3 with value type 0, followed by the byte 1. When
			// isActive is false, nothing is written.
			if (isActive == true)
				s.marshal1((2 << 2) | 4).marshal1(1);
			if (pIndex != 0)
				s.marshal1((62 << 2) | 0).marshal(pIndex);
			return s.marshal1(0);
		}

		public OctetsStream unmarshal(OctetsStream s)
		{
			init();
			for (;;)
			{
				int first = s.unmarshalUInt1();
				int type = first & ((1 << 2) - 1);
				switch (first >> 2)
				{
					case 0:
						return s;
					case 1:
						itemsPos.Clear();
						if (type != 3)
							s.unmarshalSkipVar(type);
						else
						{
							// The element-type byte comes next. If any bit above the low three is
							// set, the whole field is skipped and itemsPos stays empty.
							type = s.unmarshalUInt1();
							// 真实类型应该为 type & b111;
							if ((type >> 3) != 0)
							{
								s.unmarshalSkipVarSub(type);
							}
							else
							{
								type &= 7;
								int s_1 = s.unmarshalUInt();
								// Preallocation stops at 65536 entries, but the loop reads the
								// full count; for example, 80000 positions are all added.
								itemsPos.Capacity = s_1 < 65536 ? s_1 : 65536;
								while (s_1 > 0)
								{
									itemsPos.Add(s.unmarshalIntKV(type));
									--s_1;
								}
							}
						}
						break;
					case 2:
						items.Clear();
						if (type != 3)
							s.unmarshalSkipVar(type);
						else
						{
							type = s.unmarshalUInt1();
							// 真实类型应该为 type & b111;
							if ((type >> 3) != 0)
							{
								s.unmarshalSkipVarSub(type);
							}
							else
							{
								type &= 7;
								int s_2 = s.unmarshalUInt();
								items.Capacity = s_2 < 65536 ? s_2 : 65536;
								while (s_2 > 0)
								{
									items.Add(s.unmarshalBeanKV(BagItem.create(), type));
									--s_2;
								}
							}
						}
						break;
					case 3:
						// Any nonzero decoded value becomes true, not just 1.
						isActive = s.unmarshalInt(type) == 0 ? false : true;
						break;
					case 62:
						pIndex = s.unmarshalInt(type);
						break;
					default:
						s.unmarshalSkipVar(type);
						break;
				}
			}
		}
	}
}
