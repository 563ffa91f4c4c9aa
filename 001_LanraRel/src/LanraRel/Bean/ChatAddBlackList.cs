/*
 * Asks for one role id to be added to a block list, as a message with a single long field (id 1)
 * plus pIndex (id 62), ending with a 0 byte.
 */
using System;

namespace LanraRel.Bean
{
	/*
	 * 631 添加黑名单
addRid： addRid
	 */
	public class ChatAddBlackList : IBean
	{
		public const int BEAN_TYPE = 631;
		public int pIndex;

		/*
		 * addRid
		 */
		public long addRid;

		public ChatAddBlackList(long addRid)
		{
			this.addRid = addRid;
		}

		public ChatAddBlackList()
		{
		}

		public void reset()
		{
			this.addRid = 0L;
		}

		public void assign(ref ChatAddBlackList b)
		{
			this.addRid = b.addRid;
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
		/// There are no lists to rebuild, so unmarshal starts with addRid and pIndex unchanged and
		/// overwrites only the fields the stream carries.
		/// </summary>
		public void init()
		{
		}

		public static ChatAddBlackList create()
		{
			ChatAddBlackList bean = new ChatAddBlackList();
			return bean;
		}

		public OctetsStream marshal(OctetsStream s)
		{
			if (this.addRid != 0L)
			{
				// Tag 4 is id 1 with type 0 (4 >> 2 = 1); an addRid of 0 is not written and
				// decodes back as 0 only on a fresh object.
				s.marshal1(4).marshal(this.addRid);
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
					this.addRid = s.unmarshalLong(_type);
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
