/*
 * Holds a list of ints named levels and a list of CLevelArmory beans named armories, and encodes
 * each list as one collection field. marshal skips empty lists. Otherwise it writes a two-byte
 * header (field tag with value type 3, then the element type: 0 for int, 2 for bean), then the
 * count, then the elements. unmarshal calls init to get fresh lists, then reads tags until the
 * zero terminator and rebuilds each list from its count.
 */
using System;
using System.Collections.Generic;

namespace LanraRel.Bean
{
	public class CArmory : IBean
	{
		public const int BEAN_TYPE = 2147287171;
		public int pIndex;
		public List<int> levels;
		public List<CLevelArmory> armories;

		/// <summary>
		/// The elements are copied into new lists, so later changes to the passed collections do
		/// not reach this object. The CLevelArmory entries themselves are still the same
		/// references.
		/// </summary>
		public CArmory(ICollection<int> levels, ICollection<CLevelArmory> armories)
		{
			this.levels = new List<int>();
			if (levels != null)
				this.levels.AddRange(levels);
			this.armories = new List<CLevelArmory>();
			if (armories != null)
				this.armories.AddRange(armories);
		}

		public CArmory()
		{
			levels = new List<int>();
			armories = new List<CLevelArmory>();
		}

		public void reset()
		{
			levels.Clear();
			armories.Clear();
		}

		/// <summary>
		/// AddRange copies references, so afterwards armories shares its CLevelArmory objects with
		/// b. pIndex is not copied.
		/// </summary>
		public void assign(ref CArmory b)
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
			armories = new List<CLevelArmory>();
		}

		public static CArmory create()
		{
			CArmory r = new CArmory();
			return r;
		}

		public OctetsStream marshal(OctetsStream s)
		{
			if (levels != null && levels.Count > 0)
			{
				// (1 << 2) | 3 is 7, placed in the high byte; the low byte 0 marks int elements.
				s.marshal2((((1 << 2) | 3) << 8) | 0).marshalUInt(levels.Count);
				for (int local_1 = 0; local_1 < levels.Count; local_1++)
				{
					s.marshal(levels[local_1]);
				}
			}
			if (armories != null && armories.Count > 0)
			{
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
							// A collection field is followed by a sub-type byte. If any bit above
							// the low three is set, the field goes to unmarshalSkipVarSub and the
							// list stays empty.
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
								// Only the preallocation is capped. A count of 100000 sets
								// Capacity to 65536, yet all 100000 elements are still read and
								// the list grows as needed.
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
								armories.Capacity = s_2 < 65536 ? s_2 : 65536;
								while (s_2 > 0)
								{
									armories.Add(s.unmarshalBeanKV(CLevelArmory.create(), type));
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
