/*
 * Requests logout of one role by id over an OctetsStream. roleId is sent as field 1 (tag 4) only
 * when it is non-zero, pIndex as field 62 (tag 248), and a zero byte closes the bean. unmarshal
 * reads tags until that zero byte.
 */
using System;
using LanraRel.Bean;

namespace LanraRel.Bean
{
	// 玩家登出
	public class RoleLogout : IBean
	{
		public const int BEAN_TYPE = 27;

		public int pIndex;

		public long roleId;

		public RoleLogout(long roleId)
		{
			this.roleId = roleId;
		}

		public RoleLogout()
		{
		}

		/// <summary>
		/// Clears roleId only; pIndex stays.
		/// </summary>
		public void reset()
		{
			this.roleId = 0;
		}

		public void assign(ref RoleLogout b)
		{
			this.roleId = b.roleId;
		}

		// 一级类型编号
		public int Type() { return RoleLogout.BEAN_TYPE; }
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
		public static RoleLogout create()
		{
			RoleLogout a = new RoleLogout();
			return a;
		}

		public OctetsStream marshal(OctetsStream s)
		{
			if (this.roleId != 0)
			{
				s.marshal1(4).marshal(this.roleId);
			}
			if (this.pIndex != 0)
			{
				s.marshal1(248).marshal(this.pIndex);
			}
			return s.marshal1(0);
		}

		public OctetsStream unmarshal(OctetsStream s)
		{
			// init does nothing here, so on a reused object a roleId missing from the stream keeps
			// its previous value.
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
							this.roleId = s.unmarshalLong(_xio_itp_t);
							break;
						}
					case 62:
						{
							this.pIndex = s.unmarshalInt(_xio_itp_t);
							break;
						}
					// Unknown field numbers are skipped using the low two tag bits.
					default:
						{
							s.unmarshalSkipVar(_xio_itp_t);
							break;
						}
				}
			}
		}
	}
}
