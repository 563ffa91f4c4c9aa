/*
 * Wraps a single stage loot id for the tagged OctetsStream format. marshal writes the id under tag
 * 4 (field 1, wire type 0) when non-zero, then pIndex under field 62, then a 0 end byte. unmarshal
 * stops at that byte and skips unknown fields.
 */
using System;
namespace LanraRel.Bean
{
	public class CleanStageNum : IBean
	{
		public const int BEAN_TYPE = 100;  // 0x00000064
		public int pIndex;
		public int stageLootId;
		public CleanStageNum(int stageLootId)
		{
			this.stageLootId = stageLootId;
		}
		public CleanStageNum()
		{
		}
		public void reset()
		{
			this.stageLootId = 0;
		}
		public void assign(ref CleanStageNum b)
		{
			this.stageLootId = b.stageLootId;
		}
		public int Type()
		{
			return 100;  // 0x00000064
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
		public static CleanStageNum create()
		{
			var cleanStageNum = new CleanStageNum();
			return cleanStageNum;
		}
		public OctetsStream marshal(OctetsStream s)
		{
			if (this.stageLootId != 0)
			{
				s.marshal1(4).marshal(this.stageLootId);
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
				// The tag's upper bits give the field number and its low two bits give the wire
				// type handed to the reader.
				switch (num >> 2)
				{
				case 0:
					return s;
				case 1:
					this.stageLootId = s.unmarshalInt(type);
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
