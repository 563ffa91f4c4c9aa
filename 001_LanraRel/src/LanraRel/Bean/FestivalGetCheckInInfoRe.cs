/*
 * Holds a reply of two int lists, config ids and states, and converts it to and from an
 * OctetsStream as a tagged record. Each non-empty list is written as a two-byte list header, a
 * count and its ints. pIndex comes next as field 62, and a zero byte ends the record. unmarshal
 * replaces both lists through init() and reads headers until the zero byte, skipping any field
 * that is not in list form.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using LanraRel.Bean;

namespace LanraRel.Bean
{
	/// <summary>
	/// 核心节日签到-签到信息返回
	/// </summary>
	public class FestivalGetCheckInInfoRe : IBean
	{
		public const int BEAN_TYPE = 121606;

		public int pIndex;
		public List<int> cfgIds;
		/// <summary>
		/// Never null after construction, init() or assign(). marshal writes it only when it is
		/// non-empty.
		/// </summary>
		public List<int> states;

		public FestivalGetCheckInInfoRe(ICollection<int> cfgIds, ICollection<int> states)
		{
			// Both lists are built fresh from the arguments, with null treated as empty.
			this.cfgIds = new List<int>();
			if(cfgIds != null){
				this.cfgIds.AddRange(cfgIds);
			}
			this.states = new List<int>();
			if(states != null){
				this.states.AddRange(states);
			}
		}

		public FestivalGetCheckInInfoRe()
		{
			cfgIds = new List<int>();
			states = new List<int>();
		}

		/// <summary>
		/// 重置对象，使之恢复到初始状态，方便再次利用
		/// </summary>
		public void reset()
		{
			cfgIds.Clear();
			states.Clear();
		}

		/// <summary>
		/// 复制赋值函数
		/// </summary>
		/// <param name="b">被复制对象</param>
		public void assign(ref FestivalGetCheckInInfoRe b)
		{
			// Each list is refilled from b, so neither list is shared with b.
			cfgIds.Clear();
			if(b.cfgIds != null){
				cfgIds.AddRange(b.cfgIds);
			}
			states.Clear();
			if(b.states != null){
				states.AddRange(b.states);
			}
		}

		/// <summary>
		/// 类型函数，返回对象对应协议的类型
		/// </summary>
		public int Type()
		{
			return 121606;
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
			states = new List<int>();
		}

		public static FestivalGetCheckInInfoRe create()
		{
			FestivalGetCheckInInfoRe o = new FestivalGetCheckInInfoRe();
			return o;
		}

		/// <summary>
		/// 序列化函数，将对象序列化入OctetsStream
		/// </summary>
		public OctetsStream marshal(OctetsStream s)
		{
			if (cfgIds != null && cfgIds.Count > 0)
			{
				// 1792 is 0x0700, which is field 1 as a list with element tag 0.
				s.marshal2(1792);
				s.marshalUInt(cfgIds.Count);
				for (int _i = 0; _i < cfgIds.Count; ++_i)
				{
					s.marshal(cfgIds[_i]);
				}
			}
			if (states != null && states.Count > 0)
			{
				// 2816 is 0x0B00. 0x0B = 11 gives field 2 with tag 3 (11 >> 2 = 2, 11 & 3 = 3),
				// and 0x00 is element tag 0.
				s.marshal2(2816);
				s.marshalUInt(states.Count);
				for (int _i = 0; _i < states.Count; ++_i)
				{
					s.marshal(states[_i]);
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
					// A repeated field 1 replaces, rather than extends, the ids.
					cfgIds.Clear();
					if ((tag != 3))
					{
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
						// Only the starting capacity is capped. All _size values are still read.
						cfgIds.Capacity = (_size < 65536) ? _size : 65536;
						for (; _size > 0; --_size)
						{
							cfgIds.Add(s.unmarshalIntKV(tag));
						}
					}
					break;
				}
				case (2):
				{
					// states is read the same way as cfgIds, and a repeated field 2 also replaces
					// earlier entries.
					states.Clear();
					if ((tag != 3))
					{
						s.unmarshalSkipVar(tag);
						break;
					}
					{
						tag = s.unmarshalUInt1();
						if ((tag >> 3 != 0))
						{
							// A sub-header with bits set above the low three is skipped rather
							// than read as ints.
							s.unmarshalSkipVarSub(tag);
							break;
						}
						tag = (tag & 7);
						int _size = s.unmarshalUInt();
						states.Capacity = (_size < 65536) ? _size : 65536;
						for (; _size > 0; --_size)
						{
							states.Add(s.unmarshalIntKV(tag));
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
					// Unknown field numbers are skipped by tag.
					s.unmarshalSkipVar(tag);
					break;
				}
				}
			}
		}
	}
}
