/*
 * Holds a reply made of a result code, a config id and a list of Award entries, and converts it to
 * and from an OctetsStream as a tagged record. Non-zero scalars get a one-byte header and value.
 * The list gets a two-byte header, a count and the elements, and a zero byte ends the record.
 * unmarshal first gives the object a new empty list through init(), then reads fields until that
 * zero byte.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using LanraRel.Bean;

namespace LanraRel.Bean
{
	public class FestivalCountsGetAwardRe : IBean
	{
		public const int BEAN_TYPE = 121622;

		public int pIndex;
		public int ret;
		public int cfgId;
		/// <summary>
		/// Constructors, init() and assign() always leave this list non-null.
		/// </summary>
		public List<Award> award;

		public FestivalCountsGetAwardRe(int ret, int cfgId, ICollection<Award> award)
		{
			this.ret = ret;
			this.cfgId = cfgId;
			// Copies the given items into a new list, and treats null as empty.
			this.award = new List<Award>();
			if(award != null){
				this.award.AddRange(award);
			}
		}

		public FestivalCountsGetAwardRe()
		{
			award = new List<Award>();
		}

		/// <summary>
		/// 重置对象，使之恢复到初始状态，方便再次利用
		/// </summary>
		public void reset()
		{
			ret = 0;
			cfgId = 0;
			award.Clear();
		}

		/// <summary>
		/// 复制赋值函数
		/// </summary>
		/// <param name="b">被复制对象</param>
		public void assign(ref FestivalCountsGetAwardRe b)
		{
			ret = b.ret;
			cfgId = b.cfgId;
			// Copies b's items into this object's list, so the two objects do not share one list.
			award.Clear();
			if(b.award != null){
				award.AddRange(b.award);
			}
		}

		/// <summary>
		/// 类型函数，返回对象对应协议的类型
		/// </summary>
		public int Type()
		{
			return 121622;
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
			return 256;
		}

		/// <summary>
		/// 创建函数
		/// </summary>
		public void init()
		{
			award = new List<Award>();
		}

		public static FestivalCountsGetAwardRe create()
		{
			FestivalCountsGetAwardRe o = new FestivalCountsGetAwardRe();
			return o;
		}

		/// <summary>
		/// 序列化函数，将对象序列化入OctetsStream
		/// </summary>
		public OctetsStream marshal(OctetsStream s)
		{
			if (ret != 0)
			{
				s.marshal1(4);
				s.marshal(ret);
			}
			if (cfgId != 0)
			{
				s.marshal1(8);
				s.marshal(cfgId);
			}
			if (award != null && award.Count > 0)
			{
				// 3842 is 0x0F02. The first byte, 0x0F, gives field 3 with tag 3 (15 >> 2 = 3, 15
				// & 3 = 3), and 0x02 is the element tag used on read.
				s.marshal2(3842);
				s.marshalUInt(award.Count);
				for (int _i = 0; _i < award.Count; ++_i)
				{
					s.marshal(award[_i]);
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
					ret = s.unmarshalInt(tag);
					break;
				}
				case (2):
				{
					cfgId = s.unmarshalInt(tag);
					break;
				}
				case (3):
				{
					// Field 3 seen again replaces the earlier entries.
					award.Clear();
					if ((tag != 3))
					{
						s.unmarshalSkipVar(tag);
						break;
					}
					{
						tag = s.unmarshalUInt1();
						if ((tag >> 3 != 0))
						{
							// A sub-header with bits set above the low three is not a plain list,
							// so it is skipped.
							s.unmarshalSkipVarSub(tag);
							break;
						}
						tag = (tag & 7);
						int _size = s.unmarshalUInt();
						// The cap limits only the preallocation. The loop still reads every
						// element the count announces.
						award.Capacity = (_size < 65536) ? _size : 65536;
						for (; _size > 0; --_size)
						{
							// Each award is read into a new Award object with the element tag.
							award.Add(s.unmarshalBeanKV(Award.create(), tag));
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
					s.unmarshalSkipVar(tag);
					break;
				}
				}
			}
		}
	}
}
