/*
 * Reply carrying the block-list details as a list of RoleSimpleInfo entries under id 1, plus
 * pIndex under id 62. marshal leaves the list out when it is empty and ends with a 0 byte.
 * unmarshal rebuilds the list with one new RoleSimpleInfo per element and skips any field it has
 * no case for.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace LanraRel.Bean
{
	/*
	 * 636 返回黑名单详情
details： details
	 */
	public class ChatGetBlackListDetailRe : IBean
	{
		public const int BEAN_TYPE = 636;
		public int pIndex;

		/*
		 * details
		 */
		public List<RoleSimpleInfo> details;

		/// <summary>
		/// Copies the given details into a new list; null gives an empty list.
		/// </summary>
		public ChatGetBlackListDetailRe(ICollection<RoleSimpleInfo> details)
		{
			this.details = new List<RoleSimpleInfo>();
			if (null != details) {
				this.details.AddRange(details);
			}
		}

		public ChatGetBlackListDetailRe()
		{
			details = new List<RoleSimpleInfo>();
		}

		/// <summary>
		/// Clears the list in place, so holders of the same list reference see it emptied; pIndex
		/// is kept.
		/// </summary>
		public void reset()
		{
			this.details.Clear();
		}

		public void assign(ref ChatGetBlackListDetailRe b)
		{
			this.details.Clear();
			if (null != b.details) {
				this.details.AddRange(b.details);
			}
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

		/// <summary>
		/// Replaces the list instead of clearing it, so a list handed out earlier keeps its
		/// contents.
		/// </summary>
		public void init()
		{
			this.details = new List<RoleSimpleInfo>();
		}

		public static ChatGetBlackListDetailRe create()
		{
			ChatGetBlackListDetailRe bean = new ChatGetBlackListDetailRe();
			return bean;
		}

		public OctetsStream marshal(OctetsStream s)
		{
			if (null != this.details && this.details.Count > 0)
			{
				// 1794 is 0x0702: unmarshal reads 0x07 as id 1 with type 3, then element type 2
				// for bean elements. The count comes next, then each RoleSimpleInfo written by its
				// own marshal.
				s.marshal2(1794).marshalUInt(this.details.Count);
				for (int i = 0; i < this.details.Count; ++i)
				{
					s.marshal(this.details[i]);
				}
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
			int _size_;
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
					this.details.Clear();
					// A type other than 3 under id 1 is skipped, and details stays empty.
					if (_type != 3) {
						s.unmarshalSkipVar(_type);
						break;
					}
					_type = s.unmarshalUInt1();
					// Element-type bits above the low three mark a form this reader does not
					// decode, so the field is skipped whole.
					if ((_type >> 3) != 0) {
						s.unmarshalSkipVarSub(_type);
						break;
					}
					_type &= 0x07;
					_size_ = s.unmarshalUInt(); // 第一字节已经读取
					// The up-front reservation is capped at 65536 however large the count; the
					// loop still reads every element.
					this.details.Capacity = (_size_ < 65536 ? _size_ : 65536);
					for (; _size_-- > 0; ) {
						// Each element is decoded into a fresh RoleSimpleInfo from create().
						this.details.Add(s.unmarshalBeanKV(RoleSimpleInfo.create(), _type));
					}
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
