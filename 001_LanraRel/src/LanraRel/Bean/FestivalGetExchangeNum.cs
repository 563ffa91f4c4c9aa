/*
 * Carries a request holding a list of config ids, and converts it to and from an OctetsStream as a
 * tagged record. When the list is non-empty, marshal writes it as header bytes 0x07 and 0x00, a
 * count and each id. pIndex follows as header 248, and a zero byte ends the record. unmarshal
 * gives the object a new list through init(), then reads headers until that zero byte.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using LanraRel.Bean;

namespace LanraRel.Bean
{
	/// <summary>
	/// 兑换剩余次数
	/// </summary>
	public class FestivalGetExchangeNum : IBean
	{
		public const int BEAN_TYPE = 121701;

		public int pIndex;
		/// <summary>
		/// Constructors, init() and assign() keep this list non-null.
		/// </summary>
		public List<int> cfgIds;

		public FestivalGetExchangeNum(ICollection<int> cfgIds)
		{
			// Takes a copy of the caller's ids. Passing null gives an empty list.
			this.cfgIds = new List<int>();
			if(cfgIds != null){
				this.cfgIds.AddRange(cfgIds);
			}
		}

		public FestivalGetExchangeNum()
		{
			cfgIds = new List<int>();
		}

		/// <summary>
		/// 重置对象，使之恢复到初始状态，方便再次利用
		/// </summary>
		public void reset()
		{
			cfgIds.Clear();
		}

		/// <summary>
		/// 复制赋值函数
		/// </summary>
		/// <param name="b">被复制对象</param>
		public void assign(ref FestivalGetExchangeNum b)
		{
			cfgIds.Clear();
			if(b.cfgIds != null){
				cfgIds.AddRange(b.cfgIds);
			}
		}

		/// <summary>
		/// 类型函数，返回对象对应协议的类型
		/// </summary>
		public int Type()
		{
			return 121701;
		}

		public int reType()
		{
			// 是否有匹配的返回协议
			return 0;
		}

		public int initSize()
		{
			return 64;
		}

		public int getPIndex()
		{
			return pIndex;
		}

		public void setPIndex(int pIndex)
		{
			this.pIndex = pIndex;
		}

		// 序列化后的字节总数最大值
		// 未声明或声明为0的表示不限制
		public int maxSize()
		{
			return 10240;
		}

		/// <summary>
		/// 创建函数
		/// </summary>
		public void init()
		{
			cfgIds = new List<int>();
		}

		public static FestivalGetExchangeNum create()
		{
			FestivalGetExchangeNum o = new FestivalGetExchangeNum();
			return o;
		}

		/// <summary>
		/// 序列化函数，将对象序列化入OctetsStream
		/// </summary>
		public OctetsStream marshal(OctetsStream s)
		{
			if (cfgIds != null && cfgIds.Count > 0)
			{
				// 1792 is 0x0700, which is field 1 with tag 3 and then element tag 0.
				s.marshal2(1792);
				s.marshalUInt(cfgIds.Count);
				for (int _i = 0; _i < cfgIds.Count; ++_i)
				{
					s.marshal(cfgIds[_i]);
				}
			}
			if ((pIndex != 0))
			{
				s.marshal1(248);
				s.marshal(pIndex);
			}
			return s.marshal1(0);
		}

		/// <summary>
		/// 反序列化函数，从OctetsStream将对象反序列化出来
		/// </summary>
		public OctetsStream unmarshal(OctetsStream s)
		{
			init();
			while (true)
			{
				int branch = s.unmarshalUInt1();
				int tag = branch & 3;
				switch (branch >> 2)
				{
				case (0):
				{
					return s;
				}
				case (1):
				{
					// Field 1 seen again replaces the ids collected so far.
					cfgIds.Clear();
					if ((tag != 3))
					{
						// A non-list form of field 1 is skipped.
						s.unmarshalSkipVar(tag);
						break;
					}
					{
						tag = s.unmarshalUInt1();
						if ((tag >> 3 != 0))
						{
							s.unmarshalSkipVarSub(tag);
							break;
						}
						tag = (tag & 7);
						int _size = s.unmarshalUInt();
						// Caps only preallocation at 65536. The loop still reads every id the
						// count gives.
						cfgIds.Capacity = (_size < 65536) ? _size : 65536;
						for (; _size > 0; --_size)
						{
							cfgIds.Add(s.unmarshalIntKV(tag));
						}
					}
					break;
				}
				case (62):
				{
					pIndex = s.unmarshalInt(tag);
					break;
				}
				default:
				{
					// Skips unknown fields by tag so the zero byte is still reached.
					s.unmarshalSkipVar(tag);
					break;
				}
				}
			}
		}
	}
}
