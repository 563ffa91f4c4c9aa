/*
 * Wraps a single stage id for the tagged OctetsStream format. marshal writes the id under tag 4
 * (field 1, wire type 0) when non-zero, then pIndex under field 62, then a 0 end byte. unmarshal
 * reads tags until that byte and skips unknown fields.
 */
using System;
namespace LanraRel.Bean
{
	public class ChatStage : IBean
	{
		public const int BEAN_TYPE = 621;  // 0x0000026D
		public int pIndex;
		public int stageId;
		public ChatStage(int stageId)
		{
			this.stageId = stageId;
		}
		public ChatStage()
		{
		}
		public void reset()
		{
			this.stageId = 0;
		}
		public void assign(ref ChatStage b)
		{
			this.stageId = b.stageId;
		}
		public int Type()
		{
			return 621;  // 0x0000026D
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
		public static ChatStage create()
		{
			var chatStage = new ChatStage();
			return chatStage;
		}
		public OctetsStream marshal(OctetsStream s)
		{
			if (this.stageId != 0)
			{
				s.marshal1(4).marshal(this.stageId);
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
					this.stageId = s.unmarshalInt(type);
					break;
				case 62:
					this.pIndex = s.unmarshalInt(type);
					break;
				// Other field numbers are skipped by wire type rather than rejected.
				default:
					s.unmarshalSkipVar(type);
					break;
				}
			}
		}
	}
}
