/*
 * Holds a reply made of a result code, an error string and a config id, and converts it to and
 * from an OctetsStream as a tagged record. Each non-zero int or non-empty string is written as a
 * header byte and value, followed by a closing zero byte. unmarshal reads until that byte, and
 * init() resets the string first, so a missing string reads as empty.
 */
using System;
using LanraRel.Bean;

namespace LanraRel.Bean
{
	public class FestivalGetAwardRe : IBean
	{
		public const int BEAN_TYPE = 121604;
		public int pIndex;
		public int ret;
		/// <summary>
		/// Kept non-null by the constructors, reset(), assign() and init(), because marshal reads
		/// errorCode.Length.
		/// </summary>
		public string errorCode;
		public int cfgId;

		public FestivalGetAwardRe(int ret, String errorCode, int cfgId)
		{
			this.ret = ret;
			// Null is stored as an empty string, so marshal can read errorCode.Length.
			this.errorCode = errorCode == null ? string.Empty : errorCode;
			this.cfgId = cfgId;
		}

		public FestivalGetAwardRe()
		{
			errorCode = string.Empty;
		}

		/// <summary>
		/// 重置对象，使之恢复到初始状态，方便再次利用
		/// </summary>
		public void reset()
		{
			ret = 0;
			errorCode = string.Empty;
			cfgId = 0;
		}

		/// <summary>
		/// 复制赋值函数
		/// </summary>
		/// <param name="b">被复制对象</param>
		public void assign(ref FestivalGetAwardRe b)
		{
			ret = b.ret;
			errorCode = b.errorCode == null ? string.Empty : b.errorCode;
			cfgId = b.cfgId;
		}

		/// <summary>
		/// 类型函数，返回对象对应协议的类型
		/// </summary>
		public int Type()
		{
			return 121604;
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
			errorCode = string.Empty;
		}

		public static FestivalGetAwardRe create()
		{
			FestivalGetAwardRe o = new FestivalGetAwardRe();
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
			if ((errorCode.Length > 0))
			{
				// Header 9 is field 2 with tag 1 (9 >> 2 = 2, 9 & 3 = 1). This is the only tag-1
				// header in this record, and it is used for the string.
				s.marshal1(9);
				s.marshal(errorCode);
			}
			if (cfgId != 0)
			{
				s.marshal1(12);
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
					// The string reader receives the tag from the header.
					errorCode = s.unmarshalString(tag);
					break;
				}
				case (3):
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
					// Unknown fields are skipped by tag.
					s.unmarshalSkipVar(tag);
					break;
				}
				}
			}
		}
	}
}
