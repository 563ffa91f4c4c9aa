/*
 * Request bean of type 315 holding one int, type, which is sent under tag 1 only when it is
 * non-zero. pIndex goes under tag 62, followed by a zero end byte. unmarshal reads these tags back
 * and skips any others according to their kind.
 */
using System;
namespace LanraRel.Bean
{
	public class GetGuildEvents : IBean
	{
		public const int BEAN_TYPE = 315;
		public int pIndex;
		public int type;
		public GetGuildEvents(int type)
		{
			this.type = type;
		}
		public GetGuildEvents()
		{
		}
		public void reset()
		{
			this.type = 0;
		}
		public void assign(ref GetGuildEvents b)
		{
			this.type = b.type;
		}
		public int Type()
		{
			return 315;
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
		public void init()
		{
		}
		public static GetGuildEvents create()
		{
			return new GetGuildEvents();
		}
		public OctetsStream marshal(OctetsStream s)
		{
			if (this.type != 0)
			{
				s.marshal1(4).marshal(this.type);
			}
			if (this.pIndex != 0)
			{
				s.marshal1(248).marshal(this.pIndex);
			}
			return s.marshal1(0);
		}
		public OctetsStream unmarshal(OctetsStream s)
		{
			// init does nothing here, so a stream without tag 1 leaves type as it was before the
			// call instead of setting it to 0.
			this.init();
			while (true)
			{
				int num = s.unmarshalUInt1();
				int num2 = num & 3;
				switch (num >> 2)
				{
				case 0:
					return s;
				case 1:
					this.type = s.unmarshalInt(num2);
					break;
				case 62:
					this.pIndex = s.unmarshalInt(num2);
					break;
				default:
					s.unmarshalSkipVar(num2);
					break;
				}
			}
		}
	}
}
