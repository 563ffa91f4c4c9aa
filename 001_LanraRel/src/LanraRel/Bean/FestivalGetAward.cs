/*
 * Carries a single config id, written to and read from an OctetsStream as a tagged record. The id
 * is sent as header 4 with its value when non-zero, pIndex as header 248 when non-zero, and a zero
 * byte ends the record. unmarshal loops over headers until that byte and skips any field number it
 * does not handle.
 */
using System;
using LanraRel.Bean;

namespace LanraRel.Bean
{
	public class FestivalGetAward : IBean
	{
		public const int BEAN_TYPE = 121603;
		/// <summary>
		/// Field 62 (header 248). reset() and assign() do not change it.
		/// </summary>
		public int pIndex;
		public int cfgId;

		public FestivalGetAward(int cfgId)
		{
			this.cfgId = cfgId;
		}

		public FestivalGetAward()
		{
		}

		/// <summary>
		/// 重置对象，使之恢复到初始状态，方便再次利用
		/// </summary>
		public void reset()
		{
			cfgId = 0;
		}

		/// <summary>
		/// 复制赋值函数
		/// </summary>
		/// <param name="b">被复制对象</param>
		public void assign(ref FestivalGetAward b)
		{
			cfgId = b.cfgId;
		}

		/// <summary>
		/// 类型函数，返回对象对应协议的类型
		/// </summary>
		public int Type()
		{
			return 121603;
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
		}

		public static FestivalGetAward create()
		{
			FestivalGetAward o = new FestivalGetAward();
			return o;
		}

		/// <summary>
		/// 序列化函数，将对象序列化入OctetsStream
		/// </summary>
		public OctetsStream marshal(OctetsStream s)
		{
			if (cfgId != 0)
			{
				// Header 4 decodes as field 1 with tag 0.
				s.marshal1(4);
				s.marshal(cfgId);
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
			// init() clears nothing here, so absent fields keep their earlier values.
			init();
			while (true)
			{
				int branch = s.unmarshalUInt1();
				int tag = branch & 3;
				switch (branch >> 2)
				{
				case (0):
				{
					// A zero header means the end of the record, so the stream is returned
					// positioned after it.
					return s;
				}
				case (1):
				{
					cfgId = s.unmarshalInt(tag);
					break;
				}
				case (62):
				{
					pIndex = s.unmarshalInt(tag);
					break;
				}
				default:
				{
					// Skips the value of an unknown field by its tag.
					s.unmarshalSkipVar(tag);
					break;
				}
				}
			}
		}
	}
}
