/*
 * Bean of type 120081 holding an integer result, ret, and a list of Award beans, plus pIndex.
 * marshal writes ret as field 1, then the award list as field 2 (a two-byte header, a count, each
 * Award marshalled in turn), then pIndex and the end tag. unmarshal reads the list back by
 * creating one Award per element with Award.create and filling it through unmarshalBeanKV.
 */
using System.Collections.Generic;

namespace LanraRel.Bean
{
	public class SteleSaluteRe : IBean
	{
		public const int BEAN_TYPE = 120081;

		public int pIndex;

		public int ret;

		public List<Award> award;

		public SteleSaluteRe(int ret, ICollection<Award> award)
		{
			this.ret = ret;
			this.award = new List<Award>();
			if (award != null)
			{
				this.award.AddRange(award);
			}
		}

		public SteleSaluteRe()
		{
			this.award = new List<Award>();
		}

		public void reset()
		{
			this.ret = 0;
			this.award.Clear();
		}

		/// <summary>
		/// assign copies ret and the Award entries into this object's own list. pIndex is not
		/// copied.
		/// </summary>
		public void assign(ref SteleSaluteRe b)
		{
			this.ret = b.ret;
			this.award.Clear();
			if (b.award != null)
			{
				this.award.AddRange(b.award);
			}
		}

		public int Type()
		{
			return SteleSaluteRe.BEAN_TYPE;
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
			// Each unmarshal replaces the old list with a new one. ret is not reset here, so it
			// keeps its value if field 1 is absent.
			this.award = new List<Award>();
		}

		public static SteleSaluteRe create()
		{
			SteleSaluteRe steleSaluteRe = new SteleSaluteRe();
			return steleSaluteRe;
		}

		public OctetsStream marshal(OctetsStream s)
		{
			if (this.ret != 0)
			{
				s.marshal1(4).marshal(this.ret);
			}
			if (this.award != null && this.award.Count > 0)
			{
				// 2818 is 0x0B02. The tag byte 0x0B gives field 2 with type 3, and the sub-byte
				// 0x02 gives the element kind that unmarshal passes on to unmarshalBeanKV.
				s.marshal2(2818).marshalUInt(this.award.Count);
				for (int i = 0; i < this.award.Count; i++)
				{
					s.marshal(this.award[i]);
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
						this.ret = s.unmarshalInt(type);
						break;
					}
					case 2:
					{
						this.award.Clear();
						// A field 2 with any type other than 3 is skipped, and award stays empty.
						if (type != 3)
						{
							s.unmarshalSkipVar(type);
						}
						else
						{
							type = s.unmarshalUInt1();
							// If the sub-byte has bits above the low three set, it is skipped with
							// unmarshalSkipVarSub. Otherwise the low three bits become the element
							// kind.
							if (type >> 3 == 0)
							{
								type &= 7;
								int count = s.unmarshalUInt();
								// The cap of 65536 limits only the up-front reservation. Every
								// counted element is still read.
								this.award.Capacity = (count < 65536 ? count : 65536);
								while (count > 0)
								{
									// For each element, an Award from Award.create() is filled
									// from the stream and added.
									this.award.Add(s.unmarshalBeanKV(Award.create(), type));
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
