/*
 * Encodes an empty request whose only field is pIndex. marshal writes pIndex under id 62 when it
 * is nonzero and always ends with a zero byte. unmarshal stores id 62 and skips any other id until
 * the zero byte arrives.
 */
using System;
using LanraRel;
using LanraRel.Bean;

namespace LanraRel.Bean
{
	public class ExitRoom : IBean
	{
		public const int BEAN_TYPE = 120042;
		public int pIndex;
		public ExitRoom()
		{
		}

		public void reset()
		{
		}

		public void assign(ref ExitRoom b)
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
		}

		public static ExitRoom create()
		{
			ExitRoom bean = new LanraRel.Bean.ExitRoom();
			return bean;
		}

		public OctetsStream marshal(OctetsStream s)
		{

			// With pIndex at 0 the whole encoding is the single terminating zero byte.
			if(this.pIndex != 0)
			{
				s.marshal1(248).marshal(this.pIndex);
			}
			return s.marshal1(0);
		}


		public OctetsStream unmarshal(OctetsStream s)
		{
			init();
			for(;;)
			{
				// Tag 248 decodes to id 62, kind 0; tag 0 ends the loop.
				int op = s.unmarshalUInt1();
				int type = op & 3;
				switch(op >> 2)
				{
				case 0:
					return s;

				case 62:
					this.pIndex = s.unmarshalInt(type);
					break;

				default:
					s.unmarshalSkipVar(type);
					break;
				}
			}
		}
	}
}
