/*
 * Pairs two int lists, itemsPos and itemsId, with an isActive flag. Both lists use element type 0,
 * so they share one encoding path and differ only in field id (1 and 2). isActive is field 3 and
 * is written only when true. Lists are replaced by init before decoding, while isActive and pIndex
 * keep earlier values when their fields are missing.
 */
using System;
using System.Collections.Generic;

namespace LanraRel.Bean
{
	public class CLevelArmory2 : IBean
	{
		public const int BEAN_TYPE = 254;
		public int pIndex;
		public List<int> itemsPos;
		public List<int> itemsId;
		public bool isActive;

		/// <summary>
		/// Copies the given ints into new lists, with null read as empty, and stores isActive as
		/// given.
		/// </summary>
		public CLevelArmory2(ICollection<int> itemsPos, ICollection<int> itemsId, bool isActive)
		{
			this.itemsPos = new List<int>();
			if (itemsPos != null)
				this.itemsPos.AddRange(itemsPos);
			this.itemsId = new List<int>();
			if (itemsId != null)
				this.itemsId.AddRange(itemsId);
			this.isActive = isActive;
		}

		public CLevelArmory2()
		{
			itemsPos = new List<int>();
			itemsId = new List<int>();
		}

		public void reset()
		{
			itemsPos.Clear();
			itemsId.Clear();
			isActive = false;
		}

		/// <summary>
		/// Because the elements are ints, the copies share nothing with b. pIndex is not copied.
		/// </summary>
		public void assign(ref CLevelArmory2 b)
		{
			itemsPos.Clear();
			if (b.itemsPos != null)
				itemsPos.AddRange(b.itemsPos);
			itemsId.Clear();
			if (b.itemsId != null)
				itemsId.AddRange(b.itemsId);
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
			itemsId = new List<int>();
		}

		public static CLevelArmory2 create()
		{
			CLevelArmory2 r = new CLevelArmory2();
			return r;
		}

		public OctetsStream marshal(OctetsStream s)
		{
			if (itemsPos != null && itemsPos.Count > 0)
			{
				s.marshal2((((1 << 2) | 3) << 8) | 0).marshalUInt(itemsPos.Count);
				for (int local_1 = 0; local_1 < itemsPos.Count; local_1++)
				{
					s.marshal(itemsPos[local_1]);
				}
			}
			if (itemsId != null && itemsId.Count > 0)
			{
				// (2 << 2) | 3 is 11, shifted into the high byte; the low byte 0 marks itemsId as
				// int elements like itemsPos.
				s.marshal2((((2 << 2) | 3) << 8) | 0).marshalUInt(itemsId.Count);
				for (int local_2 = 0; local_2 < itemsId.Count; local_2++)
				{
					s.marshal(itemsId[local_2]);
				}
			}
			// A true flag is written as tag 12 (field 3, type 0) plus the byte 1; false is left
			// out.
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
							// In the sub-type byte, only the low three bits may be set. Any higher
							// bit hands the rest of the field to unmarshalSkipVarSub.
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
						itemsId.Clear();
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
								// Capacity is limited to 65536, but all s_2 ids are read; for
								// example, 90000 ids still give 90000 entries.
								itemsId.Capacity = s_2 < 65536 ? s_2 : 65536;
								while (s_2 > 0)
								{
									itemsId.Add(s.unmarshalIntKV(type));
									--s_2;
								}
							}
						}
						break;
					case 3:
						// Zero gives false and every other value gives true.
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
