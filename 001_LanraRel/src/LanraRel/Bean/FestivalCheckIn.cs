/*
 * Carries a config id and a re-check-in flag, written to and read from an OctetsStream as a tagged
 * record. marshal writes only non-zero fields, each as a header byte (field number times four,
 * plus a tag) and a value, then closes with a zero byte. unmarshal reads headers until that byte
 * and skips any field number it does not handle.
 */
using System;
using LanraRel.Bean;

namespace LanraRel.Bean
{
	public class FestivalCheckIn : IBean
	{
		public const int BEAN_TYPE = 121607;
		/// <summary>
		/// Goes out as field 62 (header 248). Neither reset() nor assign() changes it.
		/// </summary>
		public int pIndex;
		public int cfgId;
		public bool isReCheckIn;

		public FestivalCheckIn(int cfgId, bool isReCheckIn)
		{
			this.cfgId = cfgId;
			this.isReCheckIn = isReCheckIn;
		}

		public FestivalCheckIn()
		{
		}

		/// <summary>
		/// 重置对象，使之恢复到初始状态，方便再次利用
		/// </summary>
		public void reset()
		{
			cfgId = 0;
			isReCheckIn = false;
		}

		/// <summary>
		/// 复制赋值函数
		/// </summary>
		/// <param name="b">被复制对象</param>
		public void assign(ref FestivalCheckIn b)
		{
			cfgId = b.cfgId;
			isReCheckIn = b.isReCheckIn;
		}

		/// <summary>
		/// 类型函数，返回对象对应协议的类型
		/// </summary>
		public int Type()
		{
			return 121607;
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

		public static FestivalCheckIn create()
		{
			FestivalCheckIn o = new FestivalCheckIn();
			return o;
		}

		/// <summary>
		/// 序列化函数，将对象序列化入OctetsStream
		/// </summary>
		public OctetsStream marshal(OctetsStream s)
		{
			if (cfgId != 0)
			{
				s.marshal1(4);
				s.marshal(cfgId);
			}
			if ((isReCheckIn != false))
			{
				s.marshal1(8);
				// true is written as the value 1, and false writes nothing.
				s.marshal1(1);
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
				// branch >> 2 is the field number. For example, header 8 gives 2, which selects
				// the re-check-in flag.
				switch (branch >> 2)
				{
				case (0):
				{
					return s;
				}
				case (1):
				{
					cfgId = s.unmarshalInt(tag);
					break;
				}
				case (2):
				{
					// Any non-zero value reads as true.
					isReCheckIn = !(s.unmarshalInt(tag) == 0);
					break;
				}
				case (62):
				{
					pIndex = s.unmarshalInt(tag);
					break;
				}
				default:
				{
					// Skips an unknown field by its tag so reading carries on to the closing zero
					// byte.
					s.unmarshalSkipVar(tag);
					break;
				}
				}
			}
		}
	}
}
