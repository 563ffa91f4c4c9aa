/*
 * Holds a string plus a float length and encodes them as tagged OctetsStream fields. content is
 * kept non-null by every constructor, reset, assign and init. marshal omits an empty string and a
 * zero float, and unmarshal reads fields until the 0 end byte.
 */
using System;
namespace LanraRel.Bean
{
	public class ChatVoiceUrl : IBean
	{
		public const int BEAN_TYPE = 623;  // 0x0000026F
		public int pIndex;
		public string content;
		public float messageLength;
		public ChatVoiceUrl(string content, float messageLength)
		{
			this.content = (content ?? string.Empty);
			this.messageLength = messageLength;
		}
		public ChatVoiceUrl()
		{
			this.content = string.Empty;
		}
		public void reset()
		{
			this.content = string.Empty;
			this.messageLength = 0f;
		}
		public void assign(ref ChatVoiceUrl b)
		{
			this.content = (b.content ?? string.Empty);
			this.messageLength = b.messageLength;
		}
		public int Type()
		{
			return 623;  // 0x0000026F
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
			this.content = string.Empty;
		}
		public static ChatVoiceUrl create()
		{
			var chatVoiceUrl = new ChatVoiceUrl();
			return chatVoiceUrl;
		}
		public OctetsStream marshal(OctetsStream s)
		{
			// Tag 5 is field 1 with wire type 1.
			if (this.content.Length > 0)
			{
				s.marshal1(5).marshal(this.content);
			}
			// Compared with exact 0f, so only a zero length is left out.
			if (this.messageLength != 0f)
			{
				// The first byte of 2824 (0x0B08) is 0x0B, field 2 with wire type 3;
				// unmarshalFloat receives that wire type on read.
				s.marshal2(2824).marshal(this.messageLength);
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
					this.content = s.unmarshalString(type);
					break;
				case 2:
					this.messageLength = s.unmarshalFloat(type);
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
