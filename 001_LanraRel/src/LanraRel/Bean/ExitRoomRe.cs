/*
 * Carries one integer result code with pIndex as tagged fields on an OctetsStream. ret is written
 * as id 1 when it is nonzero, pIndex as id 62, then a zero byte that marks the end.
 */
using System;
using LanraRel;
using LanraRel.Bean;

namespace LanraRel.Bean
{
	public class ExitRoomRe : IBean
	{
		public const int BEAN_TYPE = 120043;
		public int pIndex;

		public int ret;

		public ExitRoomRe(int ret)
		{
			this.ret = ret;
		}

		public ExitRoomRe()
		{
		}

		/// <summary>
		/// Clears ret only; pIndex is not reset.
		/// </summary>
		public void reset()
		{
			this.ret = 0;
		}

		public void assign(ref ExitRoomRe b)
		{
			this.ret = b.ret;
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

		public static ExitRoomRe create()
		{
			ExitRoomRe bean = new LanraRel.Bean.ExitRoomRe();
			return bean;
		}

		public OctetsStream marshal(OctetsStream s)
		{
			// Tag 4 = id 1, kind 0. A ret of 0 is left out, so an all-zero object encodes to just
			// the closing zero byte.
			if(this.ret != 0)
			{
				s.marshal1(4).marshal(this.ret);
			}

			if(this.pIndex != 0)
			{
				s.marshal1(248).marshal(this.pIndex);
			}
			return s.marshal1(0);
		}


		public OctetsStream unmarshal(OctetsStream s)
		{
			// init() clears nothing, so ret keeps its old value if the stream has no id 1.
			init();
			for(;;)
			{
				int op = s.unmarshalUInt1();
				int type = op & 3;
				switch(op >> 2)
				{
				case 0:
					return s;
				case 1:
					this.ret = s.unmarshalInt(type);


					break;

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
