/*
 * Holds one pet's rank data (petId, star, gradation, level) and serializes it in the same tagged
 * format. Non-zero fields are written as tag plus value, a zero tag closes the record, and
 * unmarshal dispatches on each tag's field id until it reaches that zero. The field ids start at
 * 2, not 1.
 */
using System;

namespace LanraRel.Bean
{
	public class RankOnePet : IBean
	{
		public const int BEAN_TYPE = 528;

		public int pIndex;

		public int petId;

		public int star;

		public int gradation;

		public int level;

		public RankOnePet(int petId, int star, int gradation, int level)
		{
			this.petId = petId;
			this.star = star;
			this.gradation = gradation;
			this.level = level;
		}

		public RankOnePet()
		{
		}

		/// <summary>
		/// reset and assign both leave pIndex untouched.
		/// </summary>
		public void reset()
		{
			this.petId = 0;
			this.star = 0;
			this.gradation = 0;
			this.level = 0;
		}

		public void assign(ref RankOnePet b)
		{
			this.petId = b.petId;
			this.star = b.star;
			this.gradation = b.gradation;
			this.level = b.level;
		}

		public int Type()
		{
			return 528;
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
		/// Nothing is cleared here, so fields absent from the stream keep the values an instance
		/// already had when it is reused for unmarshal.
		/// </summary>
		public void init()
		{
		}

		public static RankOnePet create()
		{
			return new RankOnePet();
		}

		public OctetsStream marshal(OctetsStream s)
		{
			// Tags 8, 12, 16 and 20 are fields 2 to 5 with wire type 0. Zero values are left out.
			if (this.petId != 0)
			{
				s.marshal1(8).marshal(this.petId);
			}
			if (this.star != 0)
			{
				s.marshal1(12).marshal(this.star);
			}
			if (this.gradation != 0)
			{
				s.marshal1(16).marshal(this.gradation);
			}
			if (this.level != 0)
			{
				s.marshal1(20).marshal(this.level);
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
				int _v = s.unmarshalUInt1();
				int _t = _v & 3;
				int _switch = _v >> 2;
				switch (_switch)
				{
				case 0:
					return s;
				case 2:
					this.petId = s.unmarshalInt(_t);
					break;
				case 3:
					this.star = s.unmarshalInt(_t);
					break;
				case 4:
					this.gradation = s.unmarshalInt(_t);
					break;
				case 5:
					this.level = s.unmarshalInt(_t);
					break;
				case 62:
					this.pIndex = s.unmarshalInt(_t);
					break;
				default:
					// Field 1 and any other unknown id are skipped by wire type.
					s.unmarshalSkipVar(_t);
					break;
				}
			}
		}
	}
}
