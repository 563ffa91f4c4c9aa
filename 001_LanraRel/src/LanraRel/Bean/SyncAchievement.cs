/*
 * Bean of type 321 carrying four integer lists (completed, rewarded, typeRewarded and overed) plus
 * pIndex. marshal writes each non-empty list as one of fields 1 to 4 (a two-byte header, a count,
 * then its elements), then pIndex as field 62, then a zero end tag. unmarshal starts from four new
 * lists via init and, for each list tag, checks the header before reading the count and the
 * elements. The constructor, reset and assign all work on the bean's own lists and copy elements
 * in, instead of keeping the caller's collections.
 */
using System.Collections.Generic;

namespace LanraRel.Bean
{
	public class SyncAchievement : IBean
	{
		public const int BEAN_TYPE = 321;

		public int pIndex;

		public List<int> completed;

		public List<int> rewarded;

		public List<int> typeRewarded;

		public List<int> overed;

		/// <summary>
		/// Each null argument leaves its matching list empty rather than null.
		/// </summary>
		public SyncAchievement(ICollection<int> completed, ICollection<int> rewarded, ICollection<int> typeRewarded, ICollection<int> overed)
		{
			this.completed = new List<int>();
			if (completed != null)
			{
				this.completed.AddRange(completed);
			}
			this.rewarded = new List<int>();
			if (rewarded != null)
			{
				this.rewarded.AddRange(rewarded);
			}
			this.typeRewarded = new List<int>();
			if (typeRewarded != null)
			{
				this.typeRewarded.AddRange(typeRewarded);
			}
			this.overed = new List<int>();
			if (overed != null)
			{
				this.overed.AddRange(overed);
			}
		}

		public SyncAchievement()
		{
			this.completed = new List<int>();
			this.rewarded = new List<int>();
			this.typeRewarded = new List<int>();
			this.overed = new List<int>();
		}

		/// <summary>
		/// pIndex is not cleared here.
		/// </summary>
		public void reset()
		{
			this.completed.Clear();
			this.rewarded.Clear();
			this.typeRewarded.Clear();
			this.overed.Clear();
		}

		/// <summary>
		/// Copies list contents element by element, so b's lists are never shared with this object.
		/// pIndex is not copied.
		/// </summary>
		public void assign(ref SyncAchievement b)
		{
			this.completed.Clear();
			if (b.completed != null)
			{
				this.completed.AddRange(b.completed);
			}
			this.rewarded.Clear();
			if (b.rewarded != null)
			{
				this.rewarded.AddRange(b.rewarded);
			}
			this.typeRewarded.Clear();
			if (b.typeRewarded != null)
			{
				this.typeRewarded.AddRange(b.typeRewarded);
			}
			this.overed.Clear();
			if (b.overed != null)
			{
				this.overed.AddRange(b.overed);
			}
		}

		public int Type()
		{
			return SyncAchievement.BEAN_TYPE;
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

		/// <summary>
		/// init builds new lists, so a reference to an old list held outside the bean does not see
		/// the decoded data.
		/// </summary>
		public void init()
		{
			this.completed = new List<int>();
			this.rewarded = new List<int>();
			this.typeRewarded = new List<int>();
			this.overed = new List<int>();
		}

		public static SyncAchievement create()
		{
			SyncAchievement syncAchievement = new SyncAchievement();
			return syncAchievement;
		}

		public OctetsStream marshal(OctetsStream s)
		{
			// A null or empty list writes nothing, so it decodes as an empty list.
			if (this.completed != null && this.completed.Count > 0)
			{
				// The headers are 1792 (0x0700) for field 1, 2816 (0x0B00) for field 2, 3840
				// (0x0F00) for field 3 and 4864 (0x1300) for field 4. Each high byte is the tag,
				// field << 2 | 3, and the low byte 0 is the element kind.
				s.marshal2(1792).marshalUInt(this.completed.Count);
				for (int i = 0; i < this.completed.Count; i++)
				{
					s.marshal(this.completed[i]);
				}
			}
			if (this.rewarded != null && this.rewarded.Count > 0)
			{
				s.marshal2(2816).marshalUInt(this.rewarded.Count);
				for (int j = 0; j < this.rewarded.Count; j++)
				{
					s.marshal(this.rewarded[j]);
				}
			}
			if (this.typeRewarded != null && this.typeRewarded.Count > 0)
			{
				s.marshal2(3840).marshalUInt(this.typeRewarded.Count);
				for (int k = 0; k < this.typeRewarded.Count; k++)
				{
					s.marshal(this.typeRewarded[k]);
				}
			}
			if (this.overed != null && this.overed.Count > 0)
			{
				s.marshal2(4864).marshalUInt(this.overed.Count);
				for (int l = 0; l < this.overed.Count; l++)
				{
					s.marshal(this.overed[l]);
				}
			}
			if (this.pIndex != 0)
			{
				// pIndex goes last, after all four lists, before the end tag.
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
						// The list is cleared even though init has just made it. A second field-1
						// entry in the same stream therefore replaces the earlier list instead of
						// appending to it.
						this.completed.Clear();
						// Only type 3 carries a list. Any other type is skipped, and completed
						// stays empty.
						if (type != 3)
						{
							s.unmarshalSkipVar(type);
						}
						else
						{
							type = s.unmarshalUInt1();
							// If the sub-byte is above 7, it is skipped with unmarshalSkipVarSub.
							// Otherwise its low three bits are the element kind for
							// unmarshalIntKV.
							if (type >> 3 == 0)
							{
								type &= 7;
								int count = s.unmarshalUInt();
								// Capacity is capped at 65536. For example, a count of 70000
								// reserves 65536, and the list grows for the last 4464 elements.
								this.completed.Capacity = (count < 65536 ? count : 65536);
								while (count > 0)
								{
									this.completed.Add(s.unmarshalIntKV(type));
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
					case 2:
					{
						// Field 2 uses the same layout, checks and capacity cap as field 1,
						// filling rewarded.
						this.rewarded.Clear();
						if (type != 3)
						{
							s.unmarshalSkipVar(type);
						}
						else
						{
							type = s.unmarshalUInt1();
							if (type >> 3 == 0)
							{
								type &= 7;
								int count = s.unmarshalUInt();
								this.rewarded.Capacity = (count < 65536 ? count : 65536);
								while (count > 0)
								{
									this.rewarded.Add(s.unmarshalIntKV(type));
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
					case 3:
					{
						// typeRewarded, field 3, decodes the same way as the other lists.
						this.typeRewarded.Clear();
						if (type != 3)
						{
							s.unmarshalSkipVar(type);
						}
						else
						{
							type = s.unmarshalUInt1();
							if (type >> 3 == 0)
							{
								type &= 7;
								int count = s.unmarshalUInt();
								this.typeRewarded.Capacity = (count < 65536 ? count : 65536);
								while (count > 0)
								{
									this.typeRewarded.Add(s.unmarshalIntKV(type));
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
					case 4:
					{
						// overed, field 4, uses the same list layout. A repeated field 4 replaces
						// the earlier list.
						this.overed.Clear();
						if (type != 3)
						{
							s.unmarshalSkipVar(type);
						}
						else
						{
							type = s.unmarshalUInt1();
							if (type >> 3 == 0)
							{
								type &= 7;
								int count = s.unmarshalUInt();
								this.overed.Capacity = (count < 65536 ? count : 65536);
								while (count > 0)
								{
									this.overed.Add(s.unmarshalIntKV(type));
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
						// Any field number not listed above is skipped by its type bits.
						s.unmarshalSkipVar(type);
						break;
					}
				}
			}
		}
	}
}
