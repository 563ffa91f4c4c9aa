/*
 * Holds a player's name, gender, career, level, look and VIP level, and converts them to and from
 * an OctetsStream as tagged fields. marshal writes a one-byte tag before each non-empty or
 * non-zero field and ends with a zero byte. unmarshal reads tags until it meets that zero byte and
 * stores each value according to the field number in its tag. reset, assign and init prepare an
 * instance for reuse, and create returns a new empty one.
 */
using System;
using LanraRel.Bean;

namespace LanraRel.Bean
{
	// 玩家信息
	public class RoleInfo : IBean
	{
		public const int BEAN_TYPE = 2147287046;

		/// <summary>
		/// Sent as field 62 (tag 248 = 62 &lt;&lt; 2); reset, assign and init leave it unchanged.
		/// </summary>
		public int pIndex;

		// 玩家名字
		public string rolename;
		// 性别
		public int roleGender;
		// 职业
		public int roleCarrer;
		// 等级
		public int level;
		// 外观
		public int look;
		// vip等级
		public int vipLevel;

		public RoleInfo(string rolename, int roleGender, int roleCarrer, int level, int look, int vipLevel)
		{
			// A null name becomes empty here and in assign because marshal calls Equals on
			// rolename.
			this.rolename = (null == rolename ? string.Empty : rolename);
			this.roleGender = roleGender;
			this.roleCarrer = roleCarrer;
			this.level = level;
			this.look = look;
			this.vipLevel = vipLevel;
		}

		public RoleInfo()
		{
			rolename = string.Empty;
		}

		public void reset()
		{
			this.rolename = string.Empty;
			this.roleGender = 0;
			this.roleCarrer = 0;
			this.level = 0;
			this.look = 0;
			this.vipLevel = 0;
		}

		public void assign(ref RoleInfo b)
		{
			this.rolename = (null == b.rolename ? string.Empty : b.rolename);
			this.roleGender = b.roleGender;
			this.roleCarrer = b.roleCarrer;
			this.level = b.level;
			this.look = b.look;
			this.vipLevel = b.vipLevel;
		}

		// 一级类型编号
		public int Type() { return RoleInfo.BEAN_TYPE; }
		// xdb二级类型编号，只做Xdb那边兼容性的保留，其他地方不用考虑
		public int reType() { return 0; }
		public int initSize() { return 64; }
		public int getPIndex() { return pIndex; }
		public void setPIndex(int pIndex) { this.pIndex = pIndex; }
		public int maxSize() { return 256; }
		// 清理可能会导致内存泄露的反引用域
		public void init()
		{
			this.rolename = string.Empty;
		}

		// IBean 接口
		public static RoleInfo create()
		{
			RoleInfo a = new RoleInfo();
			return a;
		}

		public OctetsStream marshal(OctetsStream s)
		{
			// Each tag keeps the field number above two kind bits: 5 = 1 << 2 | 1 is field 1 with
			// the string kind, and 8 = 2 << 2 is field 2 with kind 0 for integers.
			if (!this.rolename.Equals(string.Empty))
			{
				s.marshal1(5).marshal(this.rolename);
			}
			if (this.roleGender != 0)
			{
				s.marshal1(8).marshal(this.roleGender);
			}
			if (this.roleCarrer != 0)
			{
				s.marshal1(12).marshal(this.roleCarrer);
			}
			if (this.level != 0)
			{
				s.marshal1(16).marshal(this.level);
			}
			if (this.look != 0)
			{
				s.marshal1(20).marshal(this.look);
			}
			if (this.vipLevel != 0)
			{
				s.marshal1(24).marshal(this.vipLevel);
			}
			if (this.pIndex != 0)
			{
				s.marshal1(248).marshal(this.pIndex);
			}
			return s.marshal1(0);
		}

		public OctetsStream unmarshal(OctetsStream s)
		{
			// init clears only rolename, so on a reused object any numeric field the stream leaves
			// out keeps its earlier value.
			this.init();
			for (; ; )
			{
				int _xio_itp_v = s.unmarshalUInt1();
				int _xio_itp_t = _xio_itp_v & 3;
				// The upper six bits select the field, and the low two bits are passed to the
				// reader. If a field appears twice, the later value wins.
				switch (_xio_itp_v >> 2)
				{
					case 0:
						return s;
					case 1:
						{
							this.rolename = s.unmarshalString(_xio_itp_t);
							break;
						}
					case 2:
						{
							this.roleGender = s.unmarshalInt(_xio_itp_t);
							break;
						}
					case 3:
						{
							this.roleCarrer = s.unmarshalInt(_xio_itp_t);
							break;
						}
					case 4:
						{
							this.level = s.unmarshalInt(_xio_itp_t);
							break;
						}
					case 5:
						{
							this.look = s.unmarshalInt(_xio_itp_t);
							break;
						}
					case 6:
						{
							this.vipLevel = s.unmarshalInt(_xio_itp_t);
							break;
						}
					case 62:
						{
							this.pIndex = s.unmarshalInt(_xio_itp_t);
							break;
						}
					// An unknown field number is skipped using its kind bits, so decoding
					// continues to the zero byte.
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
