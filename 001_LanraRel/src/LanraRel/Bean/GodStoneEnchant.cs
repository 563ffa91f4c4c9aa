/*
 * Carries enchantType, isFree and godStoneId, plus pIndex, and converts them to and from an
 * OctetsStream as tagged fields. marshal writes each nonzero field as a one-byte tag followed by
 * its value and ends with a zero byte. unmarshal reads tags until that zero byte, picks the field
 * from the tag's upper six bits and passes the low two bits to the stream's readers.
 */
using System;
namespace LanraRel.Bean
{
	public class GodStoneEnchant : IBean
	{
		public const int BEAN_TYPE = 827;

		public int pIndex;

		public int enchantType;

		public int isFree;

		public int godStoneId;

		public GodStoneEnchant(int enchantType, int isFree, int godStoneId)
		{
			this.enchantType = enchantType;
			this.isFree = isFree;
			this.godStoneId = godStoneId;
		}

		public GodStoneEnchant()
		{
		}

		public void reset()
		{
			enchantType = 0;
			isFree = 0;
			godStoneId = 0;
		}

		public void assign(ref GodStoneEnchant b)
		{
			enchantType = b.enchantType;
			isFree = b.isFree;
			godStoneId = b.godStoneId;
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
		}

		public static GodStoneEnchant create()
		{
			GodStoneEnchant r = new GodStoneEnchant();
			return r;
		}

		public OctetsStream marshal(OctetsStream s)
		{
			if (enchantType != 0)
			{
				s.marshal1(4).marshal(enchantType);
			}

			if (isFree != 0)
			{
				s.marshal1(8).marshal(isFree);
			}

			if (godStoneId != 0)
			{
				s.marshal1(12).marshal(godStoneId);
			}

			// Tag 248 is field id 62 (248 >> 2) with low bits 0, which the reader's case 62
			// matches.
			if (pIndex != 0) s.marshal1(248).marshal(pIndex);
			return s.marshal1(0);
		}

		public OctetsStream unmarshal(OctetsStream s)
		{
			// init() clears nothing here, so a field absent from the stream keeps its previous
			// value.
			init();
			while (true)
			{
				int temp = s.unmarshalUInt1();
				int _t_ = temp & 3;
				switch (temp >> 2)
				{
					case 0:
						return s;
					case 1:
					{
						enchantType = s.unmarshalInt(_t_);
						break;
					}
					case 2:
					{
						isFree = s.unmarshalInt(_t_);
						break;
					}
					case 3:
					{
						godStoneId = s.unmarshalInt(_t_);
						break;
					}
					case 62:
					{
						pIndex = s.unmarshalInt(_t_);
						break;
					}
					default:
					{
						// An unknown field id has its value skipped, so decoding carries on with
						// the next tag.
						s.unmarshalSkipVar(_t_);
						break;
					}
				}
			}
		}
	}
}
