/*
 * Carries no data beyond pIndex, so its serialized form is an optional pIndex field and the zero
 * end byte. reset and assign have nothing to clear or copy, and unmarshal skips any field other
 * than id 62.
 */
using System;
namespace LanraRel.Bean
{
	public class GodStoneGetDust : IBean
	{
		public const int BEAN_TYPE = 835;

		public int pIndex;

		public GodStoneGetDust()
		{
		}

		public void reset()
		{
		}

		public void assign(ref GodStoneGetDust b)
		{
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

		public static GodStoneGetDust create()
		{
			GodStoneGetDust r = new GodStoneGetDust();
			return r;
		}

		public OctetsStream marshal(OctetsStream s)
		{
			// With pIndex 0 the whole message is the single zero byte.
			if (pIndex != 0) s.marshal1(248).marshal(pIndex);
			return s.marshal1(0);
		}

		public OctetsStream unmarshal(OctetsStream s)
		{
			init();
			while (true)
			{
				// The tag's upper six bits are the field id, and its low two bits tell the stream
				// how to read or skip the value.
				int temp = s.unmarshalUInt1();
				int _t_ = temp & 3;
				switch (temp >> 2)
				{
					case 0:
						return s;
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
