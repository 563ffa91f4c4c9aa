/*
 * Carries one godStoneId plus pIndex. marshal writes godStoneId as tag 4 (field 1, kind 0) when
 * nonzero, then pIndex as tag 248 (field 62) when nonzero, then a zero byte. unmarshal reverses
 * this, looping over tags until it meets that zero byte.
 */
using System;
namespace LanraRel.Bean
{
	public class GodStoneInduction : IBean
	{
		public const int BEAN_TYPE = 833;

		public int pIndex;

		public int godStoneId;

		public GodStoneInduction(int godStoneId)
		{
			this.godStoneId = godStoneId;
		}

		public GodStoneInduction()
		{
		}

		public void reset()
		{
			// reset clears godStoneId but not pIndex, and assign likewise copies only godStoneId.
			godStoneId = 0;
		}

		public void assign(ref GodStoneInduction b)
		{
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

		public static GodStoneInduction create()
		{
			GodStoneInduction r = new GodStoneInduction();
			return r;
		}

		public OctetsStream marshal(OctetsStream s)
		{
			if (godStoneId != 0)
			{
				s.marshal1(4).marshal(godStoneId);
			}

			if (pIndex != 0) s.marshal1(248).marshal(pIndex);
			return s.marshal1(0);
		}

		public OctetsStream unmarshal(OctetsStream s)
		{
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
					case 62:
					{
						pIndex = s.unmarshalInt(_t_);
						break;
					}
					default:
					{
						// An unknown id has its value skipped using the kind bits, so the loop
						// stays aligned on the next tag.
						s.unmarshalSkipVar(_t_);
						break;
					}
				}
			}
		}
	}
}
