/*
 * Same layout as CArmory, but the bean list holds CLevelArmory2 entries. levels is written as
 * field 1 with int elements and armories as field 2 with bean elements, each only when non-empty,
 * followed by pIndex and the zero terminator. Decoding starts from the fresh lists that init
 * builds and fills them in stream order.
 */
using System;
using System.Collections.Generic;

namespace LanraRel.Bean
{
	public class CArmory2 : IBean
	{
		public const int BEAN_TYPE = 253;
		public int pIndex;
		public List<int> levels;
		public List<CLevelArmory2> armories;

		/// <summary>
		/// Copies both collections into lists owned by this object; a null argument leaves that
		/// list empty.
		/// </summary>
		public CArmory2(ICollection<int> levels, ICollection<CLevelArmory2> armories)
		{
			this.levels = new List<int>();
			if (levels != null)
				this.levels.AddRange(levels);
			this.armories = new List<CLevelArmory2>();
			if (armories != null)
				this.armories.AddRange(armories);
		}

		public CArmory2()
		{
			levels = new List<int>();
			armories = new List<CLevelArmory2>();
		}

		public void reset()
		{
			levels.Clear();
			armories.Clear();
		}

		/// <summary>
		/// Lists are cleared and refilled rather than replaced. The CLevelArmory2 objects become
		/// shared with b, and pIndex keeps its own value.
		/// </summary>
		public void assign(ref CArmory2 b)
		{
			levels.Clear();
			if (b.levels != null)
				levels.AddRange(b.levels);
			armories.Clear();
			if (b.armories != null)
				armories.AddRange(b.armories);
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
			levels = new List<int>();
			armories = new List<CLevelArmory2>();
		}

		public static CArmory2 create()
		{
			CArmory2 r = new CArmory2();
			return r;
		}

		public OctetsStream marshal(OctetsStream s)
		{
			if (levels != null && levels.Count > 0)
			{
				s.marshal2((((1 << 2) | 3) << 8) | 0).marshalUInt(levels.Count);
				for (int local_1 = 0; local_1 < levels.Count; local_1++)
				{
					s.marshal(levels[local_1]);
				}
			}
			if (armories != null && armories.Count > 0)
			{
				// (2 << 2) | 3 is 11 for field 2 with collection type. The low byte 2 tells the
				// reader each element is a nested bean.
				s.marshal2((((2 << 2) | 3) << 8) | 2).marshalUInt(armories.Count);
				for (int local_2 = 0; local_2 < armories.Count; local_2++)
				{
					s.marshal(armories[local_2]);
				}
			}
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
						levels.Clear();
						if (type != 3)
							s.unmarshalSkipVar(type);
						else
						{
							// The sub-type byte read here holds the element type in its low three
							// bits. A value of 8 or more is skipped whole through
							// unmarshalSkipVarSub.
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
								levels.Capacity = s_1 < 65536 ? s_1 : 65536;
								while (s_1 > 0)
								{
									levels.Add(s.unmarshalIntKV(type));
									--s_1;
								}
							}
						}
						break;
					case 2:
						armories.Clear();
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
								// A count of 70000 still yields 70000 entries; the cap of 65536
								// only limits the initial Capacity.
								armories.Capacity = s_2 < 65536 ? s_2 : 65536;
								while (s_2 > 0)
								{
									// Each element is decoded into a new CLevelArmory2 from
									// create, so no entry is reused between iterations.
									armories.Add(s.unmarshalBeanKV(CLevelArmory2.create(), type));
									--s_2;
								}
							}
						}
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
