/*
 * Carries godStoneId and isSave, plus pIndex, and converts them to and from an OctetsStream.
 * marshal writes each nonzero field as a one-byte tag (field id times four) and its value,
 * finishing with a zero byte. unmarshal loops over tags until that zero byte, storing known ids
 * and skipping the rest.
 */
using System;
namespace LanraRel.Bean
{
	public class GodStoneEnchantSave : IBean
	{
		public const int BEAN_TYPE = 829;

		public int pIndex;

		public int godStoneId;

		public int isSave;

		public GodStoneEnchantSave(int godStoneId, int isSave)
		{
			this.godStoneId = godStoneId;
			this.isSave = isSave;
		}

		public GodStoneEnchantSave()
		{
		}

		public void reset()
		{
			godStoneId = 0;
			isSave = 0;
		}

		public void assign(ref GodStoneEnchantSave b)
		{
			godStoneId = b.godStoneId;
			isSave = b.isSave;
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

		public static GodStoneEnchantSave create()
		{
			GodStoneEnchantSave r = new GodStoneEnchantSave();
			return r;
		}

		public OctetsStream marshal(OctetsStream s)
		{
			if (godStoneId != 0)
			{
				s.marshal1(4).marshal(godStoneId);
			}

			if (isSave != 0)
			{
				s.marshal1(8).marshal(isSave);
			}

			// Tag 248 is field 62 (248 >> 2), the slot every bean in this document uses for
			// pIndex.
			if (pIndex != 0) s.marshal1(248).marshal(pIndex);
			return s.marshal1(0);
		}

		public OctetsStream unmarshal(OctetsStream s)
		{
			// Since init() resets nothing, a field the sender left out because it was zero keeps
			// this object's earlier value.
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
						godStoneId = s.unmarshalInt(_t_);
						break;
					}
					case 2:
					{
						isSave = s.unmarshalInt(_t_);
						break;
					}
					case 62:
					{
						pIndex = s.unmarshalInt(_t_);
						break;
					}
					default:
					{
						s.unmarshalSkipVar(_t_);
						break;
					}
				}
			}
		}
	}
}
