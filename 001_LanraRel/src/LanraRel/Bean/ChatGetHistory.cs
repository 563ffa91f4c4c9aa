/*
 * Requests the chat history for one channel. The message has one int field (id 1) plus pIndex (id
 * 62); zero values are left out and a 0 byte ends it.
 */
using System;

namespace LanraRel.Bean
{
	/*
	 * 616 获取聊天记录
channel： channel
	 */
	public class ChatGetHistory : IBean
	{
		public const int BEAN_TYPE = 616;
		public int pIndex;

		/*
		 * channel
		 */
		public int channel;

		public ChatGetHistory(int channel)
		{
			this.channel = channel;
		}

		public ChatGetHistory()
		{
		}

		public void reset()
		{
			this.channel = 0;
		}

		public void assign(ref ChatGetHistory b)
		{
			this.channel = b.channel;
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

		/// <summary>
		/// There are no lists here, so unmarshal keeps channel and pIndex as they were unless the
		/// stream sets them.
		/// </summary>
		public void init()
		{
		}

		public static ChatGetHistory create()
		{
			ChatGetHistory bean = new ChatGetHistory();
			return bean;
		}

		public OctetsStream marshal(OctetsStream s)
		{
			if (this.channel != 0)
			{
				// Tag 4 is id 1 with type 0 (4 >> 2 = 1). A channel of 0 is never sent, so on a
				// fresh object it reads back as 0.
				s.marshal1(4).marshal(this.channel);
			}
			if (this.pIndex != 0)
			{
				s.marshal1(248).marshal(this.pIndex);
			}

			return s.marshal1(0);// end with 0
		}

		public OctetsStream unmarshal(OctetsStream s)
		{
			init();
			int _id;
			int _type;
			for(;;)
			{
			var __head = s.unmarshalUInt1();
			_type = (__head & 0x03);
			_id = __head >> 2;

				switch (_id)
				{
				case 0:
					return s;
				case 1:
					// The wire type from the head byte tells unmarshalInt how the channel was
					// written.
					this.channel = s.unmarshalInt(_type);
					break;
				case 62:
					this.pIndex = s.unmarshalInt(_type);
					break;
				default:
					s.unmarshalSkipVar(_type);
					break;
				}
			}
		}
	}
}
