/*
 * Carries the result code of a logout as a bean on an OctetsStream. retcode travels as field 1
 * (tag 4) only when it is non-zero, and pIndex as field 62 (tag 248). A zero byte ends the bean.
 */
using System;
using LanraRel.Bean;

namespace LanraRel.Bean
{
	// 玩家登出返回
	public class RoleLogoutRe : IBean
	{
		public const int BEAN_TYPE = 28;

		public int pIndex;

		public int retcode;

		public RoleLogoutRe(int retcode)
		{
			this.retcode = retcode;
		}

		public RoleLogoutRe()
		{
		}

		public void reset()
		{
			// Clears retcode only; pIndex keeps its value.
			this.retcode = 0;
		}

		public void assign(ref RoleLogoutRe b)
		{
			this.retcode = b.retcode;
		}

		// 一级类型编号
		public int Type() { return RoleLogoutRe.BEAN_TYPE; }
		// xdb二级类型编号，只做Xdb那边兼容性的保留，其他地方不用考虑
		public int reType() { return 0; }
		public int initSize() { return 64; }
		public int getPIndex() { return pIndex; }
		public void setPIndex(int pIndex) { this.pIndex = pIndex; }
		public int maxSize() { return 256; }
		// 清理可能会导致内存泄露的反引用域
		public void init()
		{
		}

		// IBean 接口
		public static RoleLogoutRe create()
		{
			RoleLogoutRe a = new RoleLogoutRe();
			return a;
		}

		public OctetsStream marshal(OctetsStream s)
		{
			// A zero retcode writes nothing. With pIndex also 0, the output is just the
			// terminating zero byte.
			if (this.retcode != 0)
			{
				s.marshal1(4).marshal(this.retcode);
			}
			if (this.pIndex != 0)
			{
				s.marshal1(248).marshal(this.pIndex);
			}
			return s.marshal1(0);
		}

		public OctetsStream unmarshal(OctetsStream s)
		{
			// init is empty, so on a reused object the old retcode remains when the stream has no
			// field 1.
			this.init();
			for (; ; )
			{
				int _xio_itp_v = s.unmarshalUInt1();
				int _xio_itp_t = _xio_itp_v & 3;
				switch (_xio_itp_v >> 2)
				{
					case 0:
						return s;
					case 1:
						{
							this.retcode = s.unmarshalInt(_xio_itp_t);
							break;
						}
					case 62:
						{
							this.pIndex = s.unmarshalInt(_xio_itp_t);
							break;
						}
					default:
						{
							// Any field other than 1 and 62 is skipped using the kind from the low
							// two tag bits.
							s.unmarshalSkipVar(_xio_itp_t);
							break;
						}
				}
			}
		}
	}
}
