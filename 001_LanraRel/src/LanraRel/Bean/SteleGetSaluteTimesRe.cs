/*
 * Bean of type 120079 holding a list of integers, times, besides pIndex. marshal writes the list
 * as field 1 (a two-byte header, a count, then each element) and leaves it out when it is null or
 * empty. unmarshal rebuilds a new list from that header. The list constructor and assign copy
 * elements into the bean's own list, so later changes to the source collection do not show here.
 */
using System.Collections.Generic;

namespace LanraRel.Bean
{
	public class SteleGetSaluteTimesRe : IBean
	{
		public const int BEAN_TYPE = 120079;

		public int pIndex;

		public List<int> times;

		public SteleGetSaluteTimesRe(ICollection<int> times)
		{
			this.times = new List<int>();
			if (times != null)
			{
				this.times.AddRange(times);
			}
		}

		public SteleGetSaluteTimesRe()
		{
			this.times = new List<int>();
		}

		/// <summary>
		/// pIndex is not cleared by reset, nor copied by assign.
		/// </summary>
		public void reset()
		{
			this.times.Clear();
		}

		public void assign(ref SteleGetSaluteTimesRe b)
		{
			this.times.Clear();
			if (b.times != null)
			{
				this.times.AddRange(b.times);
			}
		}

		public int Type()
		{
			return SteleGetSaluteTimesRe.BEAN_TYPE;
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
			return 256;
		}

		public void init()
		{
			// init swaps in a new list instead of clearing the old one. A list reference taken
			// before unmarshal keeps its old contents.
			this.times = new List<int>();
		}

		public static SteleGetSaluteTimesRe create()
		{
			SteleGetSaluteTimesRe steleGetSaluteTime = new SteleGetSaluteTimesRe();
			return steleGetSaluteTime;
		}

		public OctetsStream marshal(OctetsStream s)
		{
			if (this.times != null && this.times.Count > 0)
			{
				// 1792 is 0x0700. Unmarshal reads it back as tag byte 0x07 (field 1, type 3)
				// followed by sub-byte 0x00 (element kind 0).
				s.marshal2(1792).marshalUInt(this.times.Count);
				for (int i = 0; i < this.times.Count; i++)
				{
					s.marshal(this.times[i]);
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
			this.init();
			while (true)
			{
				int tag = s.unmarshalUInt1();
				int type = tag & 3;
				switch (tag >> 2)
				{
					case 0:
					{
						return s;
					}
					case 1:
					{
						this.times.Clear();
						// A field 1 sent with any type other than 3 cannot be a list. Its value is
						// skipped and times stays empty.
						if (type != 3)
						{
							s.unmarshalSkipVar(type);
						}
						else
						{
							type = s.unmarshalUInt1();
							// If the sub-byte has any bit above the low three set, it is skipped
							// whole. Otherwise its low three bits are the element kind passed to
							// unmarshalIntKV.
							if (type >> 3 == 0)
							{
								type &= 7;
								int count = s.unmarshalUInt();
								// Capacity is capped at 65536 so a large declared count does not
								// reserve memory up front. A count of 100000 reserves 65536, and
								// the list grows while the loop still reads all 100000 elements.
								this.times.Capacity = (count < 65536 ? count : 65536);
								while (count > 0)
								{
									this.times.Add(s.unmarshalIntKV(type));
									count--;
								}
							}
							else
							{
								s.unmarshalSkipVarSub(type);
							}
						}
						break;
					}
					case 62:
					{
						this.pIndex = s.unmarshalInt(type);
						break;
					}
					default:
					{
						s.unmarshalSkipVar(type);
						break;
					}
				}
			}
		}
	}
}
