/*
 * Carries a result code ret as field 1 and a list of Award beans as field 2, plus pIndex as field
 * 62. The list is written as a two-byte header, an unsigned count and each Award. unmarshal calls
 * init, which swaps in a new empty list, then builds each element from a fresh Award.create()
 * through unmarshalBeanKV.
 */
using System;
using System.Collections.Generic;

namespace LanraRel.Bean
{
	public class DailyCheckInRe : IBean
	{
		public const int BEAN_TYPE = 214;
		public int pIndex;

		public int ret;

		public List<Award> award;

		public DailyCheckInRe(int ret, ICollection<Award> award)
		{
			this.ret = ret;
			this.award = new List<Award>();
			if (award != null)
			{
				this.award.AddRange(award);
			}
		}

		public DailyCheckInRe()
		{
			award = new List<Award>();
		}

		public virtual void reset()
		{
			ret = 0;
			award.Clear();
		}

		/// <summary>
		/// The list is cleared and refilled from b's list, so the two objects keep separate list
		/// instances; pIndex is not copied.
		/// </summary>
		public virtual void assign(ref DailyCheckInRe b)
		{
			ret = b.ret;
			award.Clear();
			if (b.award != null)
			{
				award.AddRange(b.award);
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
			award = new List<Award>();
		}

		public static DailyCheckInRe create()
		{
			var o = new DailyCheckInRe();
			return o;
		}

		public virtual OctetsStream marshal(OctetsStream s)
		{
			if (ret != 0)
			{
				s.marshal1(4).marshal(ret);
			}

			if (award != null && award.Count > 0)
			{
				// 2818 is 11 << 8 | 2: field 2 with kind 3 in the high byte, and element kind 2 in
				// the low byte. That element kind is the value unmarshal passes as b to
				// unmarshalBeanKV.
				s.marshal2(2818).marshalUInt(award.Count);
				for (var a = 0; a < award.Count; a++)
				{
					s.marshal(award[a]);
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
						ret = s.unmarshalInt(b);
						break;
					case 2:
						award.Clear();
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
								// The preallocation is capped at 65536 however large the count
								// read from the stream is; the loop still adds c items.
								award.Capacity = c < 65536 ? c : 65536;
								for (; c > 0; c--)
								{
									award.Add(s.unmarshalBeanKV(Award.create(), b));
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
