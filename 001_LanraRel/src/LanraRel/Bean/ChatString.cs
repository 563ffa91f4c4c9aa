/*
 * Wraps one string for the tagged OctetsStream format. Every constructor, reset, assign and init
 * keeps content non-null, using an empty string in place of null. That lets marshal test its
 * length directly. unmarshal replaces content only when field 1 appears before the 0 end byte.
 */
using System;
namespace LanraRel.Bean
{
	public class ChatString : IBean
	{
		public const int BEAN_TYPE = 619;  // 0x0000026B
		public int pIndex;
		public string content;
		public ChatString(string content)
		{
			this.content = (content ?? string.Empty);
		}
		public ChatString()
		{
			this.content = string.Empty;
		}
		public void reset()
		{
			this.content = string.Empty;
		}
		public void assign(ref ChatString b)
		{
			this.content = (b.content ?? string.Empty);
		}
		public int Type()
		{
			return 619;  // 0x0000026B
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
		public static ChatString create()
		{
			var chatString = new ChatString();
			return chatString;
		}
		public OctetsStream marshal(OctetsStream s)
		{
			// Tag 5 is field 1 with wire type 1; an empty string is not written at all.
			if (this.content.Length > 0)
			{
				s.marshal1(5).marshal(this.content);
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
					// Decoded with the wire type taken from the tag's low two bits.
					this.content = s.unmarshalString(type);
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
