/*
 * Holds a reply made of a result code, a config id, a re-check-in flag and a list of Award
 * entries, and converts it to and from an OctetsStream. Non-zero scalars go out as a header byte
 * plus value. The award list goes out as a two-byte header, a count and each element, and a zero
 * byte ends the record. unmarshal replaces the list through init(), then dispatches on field
 * numbers until that zero byte.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using LanraRel.Bean;

namespace LanraRel.Bean
{
	public class FestivalCheckInRe : IBean
	{
		public const int BEAN_TYPE = 121608;

		public int pIndex;
		public int ret;
		public int cfgId;
		public bool isReCheckIn;
		/// <summary>
		/// Constructors, init() and assign() keep this list non-null. marshal leaves it out when it
		/// is empty.
		/// </summary>
		public List<Award> award;

		public FestivalCheckInRe(int ret, int cfgId, bool isReCheckIn, ICollection<Award> award)
		{
			this.ret = ret;
			this.cfgId = cfgId;
			this.isReCheckIn = isReCheckIn;
			// Copies the given items into a new list, so the caller's collection is not shared. A
			// null argument gives an empty list.
			this.award = new List<Award>();
			if(award != null){
				this.award.AddRange(award);
			}
		}

		public FestivalCheckInRe()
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
			isReCheckIn = false;
			award.Clear();
		}

		/// <summary>
		/// 复制赋值函数
		/// </summary>
		/// <param name="b">被复制对象</param>
		public void assign(ref FestivalCheckInRe b)
		{
			ret = b.ret;
			cfgId = b.cfgId;
			isReCheckIn = b.isReCheckIn;
			// Refills this object's own list instead of taking b's list, so later changes to
			// b.award do not show here.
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
			return 121608;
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

		public static FestivalCheckInRe create()
		{
			FestivalCheckInRe o = new FestivalCheckInRe();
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
			if ((isReCheckIn != false))
			{
				s.marshal1(12);
				s.marshal1(1);
			}
			if (award != null && award.Count > 0)
			{
				// 4866 is 0x1302. The first byte, 0x13, is field 4 with tag 3 (a list), and the
				// second, 0x02, is the element tag, which is how case 4 of unmarshal reads it
				// back.
				s.marshal2(4866);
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
					isReCheckIn = !(s.unmarshalInt(tag) == 0);
					break;
				}
				case (4):
				{
					// A repeated field 4 replaces any entries read earlier rather than adding to
					// them.
					award.Clear();
					if ((tag != 3))
					{
						// A field 4 whose tag is not 3 is not a list, so its value is skipped.
						s.unmarshalSkipVar(tag);
						break;
					}
					{
						tag = s.unmarshalUInt1();
						if ((tag >> 3 != 0))
						{
							// A sub-header with any bit set above the low three is not read as a
							// list and is skipped.
							s.unmarshalSkipVarSub(tag);
							break;
						}
						tag = (tag & 7);
						int _size = s.unmarshalUInt();
						// Only the starting capacity is capped at 65536. The loop still reads all
						// _size elements.
						award.Capacity = (_size < 65536) ? _size : 65536;
						for (; _size > 0; --_size)
						{
							// Each element is read into a fresh Award, using the element tag taken
							// from the sub-header.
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
