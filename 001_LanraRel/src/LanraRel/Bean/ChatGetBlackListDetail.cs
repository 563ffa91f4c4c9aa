/*
 * A request with no fields of its own for the block-list details. It encodes only pIndex (id 62)
 * when that is non-zero, then the 0 terminator.
 */
using System;

namespace LanraRel.Bean
{
	/*
	 * 635 获取黑名单详情
	 */
	public class ChatGetBlackListDetail : IBean
	{
		public const int BEAN_TYPE = 635;
		public int pIndex;

		public ChatGetBlackListDetail()
		{
		}

		public void reset()
		{
		}

		/// <summary>
		/// There are no fields to copy, and pIndex is not copied either.
		/// </summary>
		public void assign(ref ChatGetBlackListDetail b)
		{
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

		public void init()
		{
		}

		public static ChatGetBlackListDetail create()
		{
			ChatGetBlackListDetail bean = new ChatGetBlackListDetail();
			return bean;
		}

		/// <summary>
		/// With pIndex at 0, the whole encoding is the single byte 0.
		/// </summary>
		public OctetsStream marshal(OctetsStream s)
		{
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

				// Only id 0 (end) and id 62 are recognised; every other field is skipped by its
				// wire type.
				switch (_id)
				{
				case 0:
					return s;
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
