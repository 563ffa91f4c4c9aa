/*
 * Wraps a single result code for the tagged OctetsStream format. marshal writes ret under tag 4
 * when non-zero, then pIndex under field 62, then a 0 end byte. unmarshal reads until that byte
 * and skips field numbers it does not know.
 */
using System;
namespace LanraRel.Bean
{
	public class CleanStageNumRe : IBean
	{
		public const int BEAN_TYPE = 101;  // 0x00000065
		public int pIndex;
		public int ret;
		public CleanStageNumRe(int ret)
		{
			this.ret = ret;
		}
		public CleanStageNumRe()
		{
		}
		public void reset()
		{
			this.ret = 0;
		}
		public void assign(ref CleanStageNumRe b)
		{
			this.ret = b.ret;
		}
		public int Type()
		{
			return 101;  // 0x00000065
		}
		public int reType()
		{
			return 0;
		}
		public int initSize()
		{
			return 64;  // 0x00000040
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
			return 256;  // 0x00000100
		}
		public void init()
		{
		}
		public static CleanStageNumRe create()
		{
			var cleanStageNumRe = new CleanStageNumRe();
			return cleanStageNumRe;
		}
		public OctetsStream marshal(OctetsStream s)
		{
			// A zero ret is not written, so after a round trip it keeps whatever value the bean
			// held before unmarshal.
			if (this.ret != 0)
			{
				s.marshal1(4).marshal(this.ret);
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
			for (;;)
			{
				int num = s.unmarshalUInt1();
				int type = num & 3;
				switch (num >> 2)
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
