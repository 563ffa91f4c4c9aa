/*
 * Answers a role login with a return code, the role id and a prologue flag, encoded on an
 * OctetsStream as tagged fields 1 to 3, plus pIndex as field 62. marshal omits each field equal to
 * 0, so a fresh instance decodes them as 0. A zero byte ends the bean, and unmarshal loops until
 * it reads that byte.
 */
using System;
using LanraRel.Bean;

namespace LanraRel.Bean
{
	// 玩家登录返回
	public class RoleLoginRe : IBean
	{
		public const int BEAN_TYPE = 25;

		public int pIndex;

		public int retcode;
		/*
			登录成功的角色ID
			0表示有场景协议进行角色选择
		*/
		public long roleId;
		/*
			isPassPrologue 1:已经跳过了序章
			isPassPrologue 2:还没有跳过序章
			0:默认
		*/
		public int isPassPrologue;

		public RoleLoginRe(int retcode, long roleId, int isPassPrologue)
		{
			this.retcode = retcode;
			this.roleId = roleId;
			this.isPassPrologue = isPassPrologue;
		}

		public RoleLoginRe()
		{
		}

		/// <summary>
		/// Clears the three reply fields; pIndex is left unchanged.
		/// </summary>
		public void reset()
		{
			this.retcode = 0;
			this.roleId = 0;
			this.isPassPrologue = 0;
		}

		public void assign(ref RoleLoginRe b)
		{
			this.retcode = b.retcode;
			this.roleId = b.roleId;
			this.isPassPrologue = b.isPassPrologue;
		}

		// 一级类型编号
		public int Type() { return RoleLoginRe.BEAN_TYPE; }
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
		public static RoleLoginRe create()
		{
			RoleLoginRe a = new RoleLoginRe();
			return a;
		}

		public OctetsStream marshal(OctetsStream s)
		{
			if (this.retcode != 0)
			{
				// Tags are the field number shifted left by two with kind 0: 4, 8 and 12 for
				// fields 1, 2 and 3.
				s.marshal1(4).marshal(this.retcode);
			}
			if (this.roleId != 0)
			{
				s.marshal1(8).marshal(this.roleId);
			}
			if (this.isPassPrologue != 0)
			{
				s.marshal1(12).marshal(this.isPassPrologue);
			}
			if (this.pIndex != 0)
			{
				s.marshal1(248).marshal(this.pIndex);
			}
			return s.marshal1(0);
		}

		public OctetsStream unmarshal(OctetsStream s)
		{
			// init is empty. On a reused object, unmarshal keeps the old retcode, roleId or
			// isPassPrologue for any field the stream does not carry.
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
					case 2:
						{
							// Field 2 is read with unmarshalLong to fill the long roleId.
							this.roleId = s.unmarshalLong(_xio_itp_t);
							break;
						}
					case 3:
						{
							this.isPassPrologue = s.unmarshalInt(_xio_itp_t);
							break;
						}
					case 62:
						{
							this.pIndex = s.unmarshalInt(_xio_itp_t);
							break;
						}
					default:
						{
							// Any other field number is skipped by its kind bits, and the loop
							// carries on.
							s.unmarshalSkipVar(_xio_itp_t);
							break;
						}
				}
			}
		}
	}
}
