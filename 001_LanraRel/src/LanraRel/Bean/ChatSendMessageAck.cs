/*
 * Carries a result code, a channel and a 64-bit send time in milliseconds, and encodes them to
 * OctetsStream as tagged fields. Zero fields are omitted, and the bean ends with a 0 byte.
 * unmarshal reads tags until that byte and skips field numbers it does not know.
 */
using System;
namespace LanraRel.Bean
{
	public class ChatSendMessageAck : IBean
	{
		public const int BEAN_TYPE = 618;  // 0x0000026A
		public int pIndex;
		public int ret;
		public int channel;
		public long sendTimeMS;
		public ChatSendMessageAck(int ret, int channel, long sendTimeMS)
		{
			this.ret = ret;
			this.channel = channel;
			this.sendTimeMS = sendTimeMS;
		}
		public ChatSendMessageAck()
		{
		}
		public void reset()
		{
			this.ret = 0;
			this.channel = 0;
			this.sendTimeMS = 0L;
		}
		public void assign(ref ChatSendMessageAck b)
		{
			this.ret = b.ret;
			this.channel = b.channel;
			this.sendTimeMS = b.sendTimeMS;
		}
		public int Type()
		{
			return 618;  // 0x0000026A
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
		public static ChatSendMessageAck create()
		{
			var chatSendMessageAck = new ChatSendMessageAck();
			return chatSendMessageAck;
		}
		public OctetsStream marshal(OctetsStream s)
		{
			// Tags 4, 8 and 12 are fields 1, 2 and 3 with wire type 0; each is written only when
			// non-zero.
			if (this.ret != 0)
			{
				s.marshal1(4).marshal(this.ret);
			}
			if (this.channel != 0)
			{
				s.marshal1(8).marshal(this.channel);
			}
			if (this.sendTimeMS != 0L)
			{
				s.marshal1(12).marshal(this.sendTimeMS);
			}
			if (this.pIndex != 0)
			{
				s.marshal1(248).marshal(this.pIndex);
			}
			return s.marshal1(0);
		}
		public OctetsStream unmarshal(OctetsStream s)
		{
			// init is empty here, so unmarshal only overwrites the fields that appear in the
			// stream.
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
				case 2:
					this.channel = s.unmarshalInt(type);
					break;
				case 3:
					// Read as a long to match the 64-bit sendTimeMS written under tag 12.
					this.sendTimeMS = s.unmarshalLong(type);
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
