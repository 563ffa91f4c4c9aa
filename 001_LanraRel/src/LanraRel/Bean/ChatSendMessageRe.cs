/*
 * Carries a result code, a channel, a nested ChatMessage, sender and receiver ChatRoleInfo beans
 * and a send time, encoded as tagged OctetsStream fields. marshal skips zero scalars and rolls
 * back nested beans that encode to nothing. unmarshal first swaps in fresh nested instances, then
 * fills fields by number until the 0 end marker.
 */
using System;
namespace LanraRel.Bean
{
	public class ChatSendMessageRe : IBean
	{
		public const int BEAN_TYPE = 615;  // 0x00000267
		public int pIndex;
		public int ret;
		public int channel;
		public ChatMessage message;
		public ChatRoleInfo senderRoleInfo;
		public ChatRoleInfo receiverRoleInfo;
		public long sendTimeMS;
		/// <summary>
		/// Null nested arguments are replaced by fresh instances, so reset, assign and marshal can
		/// call into them directly.
		/// </summary>
		public ChatSendMessageRe(int ret, int channel, ChatMessage message, ChatRoleInfo senderRoleInfo, ChatRoleInfo receiverRoleInfo, long sendTimeMS)
		{
			this.ret = ret;
			this.channel = channel;
			this.message = message ?? ChatMessage.create();
			this.senderRoleInfo = senderRoleInfo ?? ChatRoleInfo.create();
			this.receiverRoleInfo = receiverRoleInfo ?? ChatRoleInfo.create();
			this.sendTimeMS = sendTimeMS;
		}
		public ChatSendMessageRe()
		{
			this.message = ChatMessage.create();
			this.senderRoleInfo = ChatRoleInfo.create();
			this.receiverRoleInfo = ChatRoleInfo.create();
		}
		public void reset()
		{
			this.ret = 0;
			this.channel = 0;
			this.message.reset();
			this.senderRoleInfo.reset();
			this.receiverRoleInfo.reset();
			this.sendTimeMS = 0L;
		}
		public void assign(ref ChatSendMessageRe b)
		{
			this.ret = b.ret;
			this.channel = b.channel;
			this.message.assign(ref b.message);
			this.senderRoleInfo.assign(ref b.senderRoleInfo);
			this.receiverRoleInfo.assign(ref b.receiverRoleInfo);
			this.sendTimeMS = b.sendTimeMS;
		}
		public int Type()
		{
			return 615;  // 0x00000267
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
			return 2048;  // 0x00000800
		}
		public void init()
		{
			this.message = ChatMessage.create();
			this.senderRoleInfo = ChatRoleInfo.create();
			this.receiverRoleInfo = ChatRoleInfo.create();
		}
		public static ChatSendMessageRe create()
		{
			var chatSendMessageRe = new ChatSendMessageRe();
			return chatSendMessageRe;
		}
		public OctetsStream marshal(OctetsStream s)
		{
			if (this.ret != 0)
			{
				s.marshal1(4).marshal(this.ret);
			}
			if (this.channel != 0)
			{
				s.marshal1(8).marshal(this.channel);
			}
			// Tags 14, 18 and 22 are fields 3, 4 and 5 with wire type 2. The stream size is
			// recorded before each nested bean, and when a bean adds fewer than 3 bytes (tag plus
			// 0 terminator for an empty bean) the stream is resized back so the field is omitted.
			int num = s.size();
			this.message.marshal(s.marshal1(14));
			if (s.size() - num < 3)
			{
				s.resize(num);
			}
			num = s.size();
			this.senderRoleInfo.marshal(s.marshal1(18));
			if (s.size() - num < 3)
			{
				s.resize(num);
			}
			num = s.size();
			this.receiverRoleInfo.marshal(s.marshal1(22));
			if (s.size() - num < 3)
			{
				s.resize(num);
			}
			if (this.sendTimeMS != 0L)
			{
				// Tag 24 is field 6 with wire type 0.
				s.marshal1(24).marshal(this.sendTimeMS);
			}
			if (this.pIndex != 0)
			{
				s.marshal1(248).marshal(this.pIndex);
			}
			return s.marshal1(0);
		}
		public OctetsStream unmarshal(OctetsStream s)
		{
			// Replaces all three nested beans before reading, so a nested field missing from the
			// stream comes back as a new empty bean.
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
					s.unmarshalBean(this.message, type);
					break;
				case 4:
					s.unmarshalBean(this.senderRoleInfo, type);
					break;
				case 5:
					s.unmarshalBean(this.receiverRoleInfo, type);
					break;
				case 6:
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
