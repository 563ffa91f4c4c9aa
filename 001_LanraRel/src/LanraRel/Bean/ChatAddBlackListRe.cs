/*
 * Reply to the add-to-block-list request: a result code under id 1, the role id under id 2 and
 * pIndex under id 62. Zero values are left out and a 0 byte ends the message.
 */
using System;

namespace LanraRel.Bean
{
	/*
	 * 632 添加黑名单返回
ret： ret
addRid： addRid
	 */
	public class ChatAddBlackListRe : IBean
	{
		public const int BEAN_TYPE = 632;
		public int pIndex;

		/*
		 * ret
		 */
		public int ret;
		/*
		 * addRid
		 */
		public long addRid;

		public ChatAddBlackListRe(int ret, long addRid)
		{
			this.ret = ret;
			this.addRid = addRid;
		}

		public ChatAddBlackListRe()
		{
		}

		public void reset()
		{
			this.ret = 0;
			this.addRid = 0L;
		}

		public void assign(ref ChatAddBlackListRe b)
		{
			this.ret = b.ret;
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
			return 2048;
		}

		public void init()
		{
		}

		public static ChatAddBlackListRe create()
		{
			ChatAddBlackListRe bean = new ChatAddBlackListRe();
			return bean;
		}

		public OctetsStream marshal(OctetsStream s)
		{
			// A ret of 0 is not sent, so on a fresh object a missing id 1 reads back as 0.
			if (this.ret != 0)
			{
				s.marshal1(4).marshal(this.ret);
			}
			if (this.addRid != 0L)
			{
				// Tag 8 is id 2 with type 0 (8 >> 2 = 2), matching case 2 below.
				s.marshal1(8).marshal(this.addRid);
			}
			if (this.pIndex != 0)
			{
				s.marshal1(248).marshal(this.pIndex);
			}

			return s.marshal1(0);// end with 0
		}

		public OctetsStream unmarshal(OctetsStream s)
		{
			// init() does nothing here, so fields the stream omits keep whatever values the object
			// already held.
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
					this.ret = s.unmarshalInt(_type);
					break;
				case 2:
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
