/*
 * Holds a chat send request (a channel number, one nested ChatMessage, and lists of long ids and
 * role-name strings) and converts it to and from a tagged OctetsStream encoding. marshal writes
 * each non-default field as a tag byte and then its value. In the tag byte the field number is
 * shifted left two bits and the low two bits give a wire type. marshal then writes a 0 byte as the
 * end marker. unmarshal reads tags in a loop, dispatches on the field number and stops at that 0.
 * The constructors and init give every reference field a fresh instance, so marshal and reset can
 * call into them directly.
 */
using System;
using System.Collections.Generic;
namespace LanraRel.Bean
{
	public class ChatSendMessage : IBean
	{
		public const int BEAN_TYPE = 614;  // 0x00000266
		public int pIndex;
		public int channel;
		public ChatMessage message;
		public List<long> rids;
		public List<string> roleNames;
		/// <summary>
		/// Copies the given collections into new lists, so later changes to the caller's
		/// collections do not reach this bean; null arguments become an empty message or empty
		/// lists.
		/// </summary>
		public ChatSendMessage(int channel, ChatMessage message, ICollection<long> rids, ICollection<string> roleNames)
		{
			this.channel = channel;
			this.message = message ?? ChatMessage.create();
			this.rids = new List<long>();
			if (rids != null)
			{
				this.rids.AddRange(rids);
			}
			this.roleNames = new List<string>();
			if (roleNames != null)
			{
				this.roleNames.AddRange(roleNames);
			}
		}
		public ChatSendMessage()
		{
			this.message = ChatMessage.create();
			this.rids = new List<long>();
			this.roleNames = new List<string>();
		}
		public void reset()
		{
			this.channel = 0;
			this.message.reset();
			this.rids.Clear();
			this.roleNames.Clear();
		}
		/// <summary>
		/// Copies into this bean's existing objects: message goes through ChatMessage.assign, and
		/// the lists are cleared and refilled. A null list on b therefore leaves an empty list here
		/// rather than a shared or null one.
		/// </summary>
		public void assign(ref ChatSendMessage b)
		{
			this.channel = b.channel;
			this.message.assign(ref b.message);
			this.rids.Clear();
			if (b.rids != null)
			{
				this.rids.AddRange(b.rids);
			}
			this.roleNames.Clear();
			if (b.roleNames != null)
			{
				this.roleNames.AddRange(b.roleNames);
			}
		}
		public int Type()
		{
			return 614;  // 0x00000266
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
			this.rids = new List<long>();
			this.roleNames = new List<string>();
		}
		public static ChatSendMessage create()
		{
			var chatSendMessage = new ChatSendMessage();
			return chatSendMessage;
		}
		public OctetsStream marshal(OctetsStream s)
		{
			if (this.channel != 0)
			{
				s.marshal1(4).marshal(this.channel);
			}
			// Tag 10 is field 2 with wire type 2. Each bean shown here ends with a single 0 byte,
			// so a message with nothing set adds only tag plus terminator, which is 2 bytes;
			// anything under 3 bytes is cut back off the stream.
			int num = s.size();
			this.message.marshal(s.marshal1(10));
			if (s.size() - num < 3)
			{
				s.resize(num);
			}
			if (this.rids != null && this.rids.Count > 0)
			{
				// 3840 is 0x0F00. 0x0F is field 3 with wire type 3 (3 << 2 | 3), and 0x00 is the
				// sub-byte whose low bits give element type 0, as case 3 in unmarshal expects; the
				// count and each long follow.
				s.marshal2(3840).marshalUInt(this.rids.Count);
				for (int i = 0; i < this.rids.Count; i++)
				{
					s.marshal(this.rids[i]);
				}
			}
			if (this.roleNames != null && this.roleNames.Count > 0)
			{
				// 4865 is 0x1301: field 4 with wire type 3, then sub-byte 1, which unmarshal
				// passes to unmarshalStringKV as the element type.
				s.marshal2(4865).marshalUInt(this.roleNames.Count);
				for (int j = 0; j < this.roleNames.Count; j++)
				{
					s.marshal(this.roleNames[j]);
				}
			}
			if (this.pIndex != 0)
			{
				// 248 is field 62 with wire type 0 (62 << 2), matching case 62 in unmarshal.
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
				// Field number 0 can only be the end marker that marshal writes last, so it ends
				// the loop.
				switch (num >> 2)
				{
				case 0:
					return s;
				case 1:
					this.channel = s.unmarshalInt(type);
					break;
				case 2:
					s.unmarshalBean(this.message, type);
					break;
				case 3:
				{
					// A list is read only under wire type 3 with a sub-byte whose bits above the
					// low three are zero; otherwise it is skipped and rids stays empty.
					this.rids.Clear();
					if (type != 3)
					{
						s.unmarshalSkipVar(type);
						break;
					}
					num = s.unmarshalUInt1();
					if (num >> 3 != 0)
					{
						s.unmarshalSkipVarSub(num);
						break;
					}
					type = (num & 7);
					int num2 = s.unmarshalUInt();
					// The capacity is capped at 65536 so a large count from the stream cannot
					// reserve a huge list up front; all num2 entries are still read.
					this.rids.Capacity = ((num2 >= 65536) ? 65536 : num2);
					while (num2 > 0)
					{
						this.rids.Add(s.unmarshalLongKV(type));
						num2--;
					}
					break;
				}
				case 4:
				{
					this.roleNames.Clear();
					if (type != 3)
					{
						s.unmarshalSkipVar(type);
						break;
					}
					num = s.unmarshalUInt1();
					if (num >> 3 != 0)
					{
						s.unmarshalSkipVarSub(num);
						break;
					}
					type = (num & 7);
					int num2 = s.unmarshalUInt();
					this.roleNames.Capacity = ((num2 >= 65536) ? 65536 : num2);
					while (num2 > 0)
					{
						this.roleNames.Add(s.unmarshalStringKV(type));
						num2--;
					}
					break;
				}
				case 62:
					this.pIndex = s.unmarshalInt(type);
					break;
				// Unknown field numbers are skipped by their wire type, so streams with extra
				// fields still decode.
				default:
					s.unmarshalSkipVar(type);
					break;
				}
			}
		}
	}
}
