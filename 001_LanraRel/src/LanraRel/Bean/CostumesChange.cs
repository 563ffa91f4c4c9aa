/*
 * Carries three lists as fields 1 to 3 of a tagged message: costume ids, Costume beans and ids to
 * remove, plus pIndex as field 62. Each nonempty list is written as a two-byte header, an unsigned
 * count and its elements. unmarshal first calls init, which swaps in fresh empty lists. It then
 * fills each list from its own field and skips any field id it does not know.
 */
using System;
using System.Collections.Generic;

namespace LanraRel.Bean
{
	public class CostumesChange : IBean
	{
		public const int BEAN_TYPE = 3205;
		public int pIndex;

		public List<int> costumeIds;

		public List<Costume> costumes;

		public List<int> removeIds;

		/// <summary>
		/// A null collection gives an empty list. Items are added to new lists, so later adds or
		/// removes on the caller's collections do not show here.
		/// </summary>
		public CostumesChange(ICollection<int> costumeIds, ICollection<Costume> costumes, ICollection<int> removeIds)
		{
			this.costumeIds = new List<int>();
			if (costumeIds != null)
			{
				this.costumeIds.AddRange(costumeIds);
			}

			this.costumes = new List<Costume>();
			if (costumes != null)
			{
				this.costumes.AddRange(costumes);
			}

			this.removeIds = new List<int>();
			if (removeIds != null)
			{
				this.removeIds.AddRange(removeIds);
			}
		}

		public CostumesChange()
		{
			costumeIds = new List<int>();
			costumes = new List<Costume>();
			removeIds = new List<int>();
		}

		public virtual void reset()
		{
			costumeIds.Clear();
			costumes.Clear();
			removeIds.Clear();
		}

		public virtual void assign(ref CostumesChange b)
		{
			costumeIds.Clear();
			if (b.costumeIds != null)
			{
				costumeIds.AddRange(b.costumeIds);
			}

			costumes.Clear();
			if (b.costumes != null)
			{
				costumes.AddRange(b.costumes);
			}

			removeIds.Clear();
			if (b.removeIds != null)
			{
				removeIds.AddRange(b.removeIds);
			}
		}

		public virtual int Type()
		{
			return BEAN_TYPE;
		}

		public virtual int reType()
		{
			return 0;
		}

		public virtual int initSize()
		{
			return 64;
		}

		public virtual int getPIndex()
		{
			return pIndex;
		}

		public virtual void setPIndex(int pIndex)
		{
			this.pIndex = pIndex;
		}

		public virtual int maxSize()
		{
			return 256;
		}

		public virtual void init()
		{
			// init replaces the lists rather than clearing them, so a list handed out earlier
			// keeps its contents after unmarshal.
			costumeIds = new List<int>();
			costumes = new List<Costume>();
			removeIds = new List<int>();
		}

		public static CostumesChange create()
		{
			var o = new CostumesChange();
			return o;
		}

		public virtual OctetsStream marshal(OctetsStream s)
		{
			if (costumeIds != null && costumeIds.Count > 0)
			{
				// 1792 is 7 << 8. The high byte 7 is field 1 with kind 3, the kind every list
				// field here uses. The low byte 0 is the element kind that unmarshal reads back
				// and passes to unmarshalIntKV.
				s.marshal2(1792).marshalUInt(costumeIds.Count);
				for (var a = 0; a < costumeIds.Count; a++)
				{
					s.marshal(costumeIds[a]);
				}
			}

			if (costumes != null && costumes.Count > 0)
			{
				// 2818 is 11 << 8 | 2: field 2 with kind 3, and element kind 2, which unmarshal
				// passes to unmarshalBeanKV.
				s.marshal2(2818).marshalUInt(costumes.Count);
				for (var b = 0; b < costumes.Count; b++)
				{
					s.marshal(costumes[b]);
				}
			}

			if (removeIds != null && removeIds.Count > 0)
			{
				// 3840 is 15 << 8: field 3 with kind 3 and element kind 0.
				s.marshal2(3840).marshalUInt(removeIds.Count);
				for (var c = 0; c < removeIds.Count; c++)
				{
					s.marshal(removeIds[c]);
				}
			}

			if (pIndex != 0)
			{
				s.marshal1(248).marshal(pIndex);
			}

			return s.marshal1(0);
		}

		public virtual OctetsStream unmarshal(OctetsStream s)
		{
			init();

			for (; ; )
			{
				var a = s.unmarshalUInt1();

				var b = a & 3;

				switch (a >> 2)
				{
					case 0:
						return s;
					case 1:
						// The list is cleared before reading, so if field 1 appeared twice only
						// the last occurrence's elements remain.
						costumeIds.Clear();
						// A field 1 sent with a kind other than 3 is skipped and leaves the list
						// empty. An element-kind byte with any bit above the low three set is also
						// skipped, through unmarshalSkipVarSub.
						if (b != 3)
						{
							s.unmarshalSkipVar(b);
						}
						else
						{
							b = s.unmarshalUInt1();
							if (b >> 3 != 0)
							{
								s.unmarshalSkipVarSub(b);
							}
							else
							{
								b &= 7;
								var c = s.unmarshalUInt();
								// Capacity is capped at 65536, so a huge count from the stream
								// does not preallocate all at once. For example, a count of 100000
								// starts the capacity at 65536 and Add grows the list for the
								// rest.
								costumeIds.Capacity = c < 65536 ? c : 65536;
								for (; c > 0; c--)
								{
									costumeIds.Add(s.unmarshalIntKV(b));
								}

								// This break only leaves the switch; the outer loop goes on to the
								// next tag.
								break;
							}
						}

						break;
					case 2:
						costumes.Clear();
						if (b != 3)
						{
							s.unmarshalSkipVar(b);
						}
						else
						{
							b = s.unmarshalUInt1();
							if (b >> 3 != 0)
							{
								s.unmarshalSkipVarSub(b);
							}
							else
							{
								b &= 7;
								var d = s.unmarshalUInt();
								costumes.Capacity = d < 65536 ? d : 65536;
								for (; d > 0; d--)
								{
									// Each element is decoded into its own fresh Costume from
									// Costume.create, using element kind b.
									costumes.Add(s.unmarshalBeanKV(Costume.create(), b));
								}

								break;
							}
						}

						break;
					case 3:
						removeIds.Clear();
						if (b != 3)
						{
							s.unmarshalSkipVar(b);
						}
						else
						{
							b = s.unmarshalUInt1();
							if (b >> 3 != 0)
							{
								s.unmarshalSkipVarSub(b);
							}
							else
							{
								b &= 7;
								var e = s.unmarshalUInt();
								removeIds.Capacity = e < 65536 ? e : 65536;
								for (; e > 0; e--)
								{
									removeIds.Add(s.unmarshalIntKV(b));
								}

								break;
							}
						}

						break;
					case 62:
						pIndex = s.unmarshalInt(b);
						break;
					default:
						s.unmarshalSkipVar(b);
						break;
				}
			}
		}
	}
}
