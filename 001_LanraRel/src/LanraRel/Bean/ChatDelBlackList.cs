/*
 * Asks for one role id to be removed from a block list, as a message with a single long field (id
 * 1) plus pIndex (id 62), ending with a 0 byte.
 */
using System;

namespace LanraRel.Bean
{
	/*
	 * 633 删除黑名单
delRid： delRid
	 */
	public class ChatDelBlackList : IBean
	{
		public const int BEAN_TYPE = 633;
		public int pIndex;

		/*
		 * delRid
		 */
		public long delRid;

		public ChatDelBlackList(long delRid)
		{
			this.delRid = delRid;
		}

		public ChatDelBlackList()
		{
		}

		public void reset()
		{
			this.delRid = 0L;
		}

		public void assign(ref ChatDelBlackList b)
		{
			this.delRid = b.delRid;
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
		/// There are no lists, so unmarshal leaves delRid and pIndex as they are until the stream
		/// supplies them.
		/// </summary>
		public void init()
		{
		}

		public static ChatDelBlackList create()
		{
			ChatDelBlackList bean = new ChatDelBlackList();
			return bean;
		}

		public OctetsStream marshal(OctetsStream s)
		{
			if (this.delRid != 0L)
			{
				// Tag 4 is id 1 with type 0; a zero delRid is left out of the stream.
				s.marshal1(4).marshal(this.delRid);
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
					// The wire type tells unmarshalLong how the value was written.
					this.delRid = s.unmarshalLong(_type);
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
