/*
 * Holds a login request and moves it through an OctetsStream as tagged fields. The request carries
 * a role id, a reconnect flag, version numbers for bag, appearance, stage and pets, an OS type,
 * and platform and MAC strings. Zero integers and empty strings are not written, so a fresh
 * RoleLogin that decodes the result reads them as 0 or empty. unmarshal understands fields 1 to 10
 * and pIndex as field 62, and skips any other field number.
 */
using System;
using LanraRel.Bean;

namespace LanraRel.Bean
{
	public class RoleLogin : IBean
	{
		public const int BEAN_TYPE = 24;

		/// <summary>
		/// Sent as field 62 (tag 248). reset, assign and init leave it as it is.
		/// </summary>
		public int pIndex;

		// 请求登陆的角色ID
		public long roleId;
		/*
			1: reconnect
			其他
		*/
		public int isReConnect;
		// 背包版本号
		public int bagVersion;
		// 外观版本号
		public int appearanceVersion;
		// 关卡版本号
		public int stageVersion;
		// 宠物版本号
		public int petVersion;

		public int newPetVersion;
		// 系统类型，对应TEquipmentOS枚举
		public int os;
		// 登录渠道
		public string platform;
		// 登录设备MAC地址
		public string mac;

		public RoleLogin(long roleId, int isReConnect, int bagVersion, int appearanceVersion, int stageVersion, int petVersion, int newPetVersion, int os, string platform, string mac)
		{
			this.roleId = roleId;
			this.isReConnect = isReConnect;
			this.bagVersion = bagVersion;
			this.appearanceVersion = appearanceVersion;
			this.stageVersion = stageVersion;
			this.petVersion = petVersion;
			this.newPetVersion = newPetVersion;
			this.os = os;
			// Null strings become empty here and in assign because marshal calls Equals on
			// platform and mac.
			this.platform = null == platform ? string.Empty : platform;
			this.mac = null == mac ? string.Empty : mac;
		}

		public RoleLogin()
		{
			platform = string.Empty;
			mac = string.Empty;
		}

		/// <summary>
		/// Clears every request field but leaves pIndex unchanged.
		/// </summary>
		public void reset()
		{
			this.roleId = 0;
			this.isReConnect = 0;
			this.bagVersion = 0;
			this.appearanceVersion = 0;
			this.stageVersion = 0;
			this.petVersion = 0;
			this.newPetVersion = 0;
			this.os = 0;
			this.platform = string.Empty;
			this.mac = string.Empty;
		}

		public void assign(ref RoleLogin b)
		{
			this.roleId = b.roleId;
			this.isReConnect = b.isReConnect;
			this.bagVersion = b.bagVersion;
			this.appearanceVersion = b.appearanceVersion;
			this.stageVersion = b.stageVersion;
			this.petVersion = b.petVersion;
			this.newPetVersion = b.newPetVersion;
			this.os = b.os;
			this.platform = null == b.platform ? string.Empty : b.platform;
			this.mac = null == b.mac ? string.Empty : b.mac;
		}

		// 一级类型编号
		public int Type() { return RoleLogin.BEAN_TYPE; }
		// xdb二级类型编号，只做Xdb那边兼容性的保留，其他地方不用考虑
		public int reType() { return 0; }
		public int initSize() { return 64; }
		public int getPIndex() { return pIndex; }
		public void setPIndex(int pIndex) { this.pIndex = pIndex; }
		public int maxSize() { return 256; }
		// 清理可能会导致内存泄露的反引用域
		public void init()
		{
			this.platform = string.Empty;
			this.mac = string.Empty;
		}

		// IBean 接口
		public static RoleLogin create()
		{
			RoleLogin a = new RoleLogin();
			return a;
		}

		public OctetsStream marshal(OctetsStream s)
		{
			if (this.roleId != 0)
			{
				// roleId is field 1 (tag 4 = 1 << 2), and unmarshal reads it back with
				// unmarshalLong. The int fields that follow use tags 8 to 32 for fields 2 to 8.
				s.marshal1(4).marshal(this.roleId);
			}
			if (this.isReConnect != 0)
			{
				s.marshal1(8).marshal(this.isReConnect);
			}
			if (this.bagVersion != 0)
			{
				s.marshal1(12).marshal(this.bagVersion);
			}
			if (this.appearanceVersion != 0)
			{
				s.marshal1(16).marshal(this.appearanceVersion);
			}
			if (this.stageVersion != 0)
			{
				s.marshal1(20).marshal(this.stageVersion);
			}
			if (this.petVersion != 0)
			{
				s.marshal1(24).marshal(this.petVersion);
			}
			if (this.newPetVersion != 0)
			{
				s.marshal1(28).marshal(this.newPetVersion);
			}
			if (this.os != 0)
			{
				s.marshal1(32).marshal(this.os);
			}
			// Strings carry kind 1 in their tag: 37 = 9 << 2 | 1 for platform, and 41 = 10 << 2 |
			// 1 for mac.
			if (!this.platform.Equals(string.Empty))
			{
				s.marshal1(37).marshal(this.platform);
			}
			if (!this.mac.Equals(string.Empty))
			{
				s.marshal1(41).marshal(this.mac);
			}
			if (this.pIndex != 0)
			{
				s.marshal1(248).marshal(this.pIndex);
			}
			// The zero byte is field 0, which ends this bean for unmarshal.
			return s.marshal1(0);
		}

		public OctetsStream unmarshal(OctetsStream s)
		{
			// init resets only platform and mac. On a reused object, any integer field the stream
			// omits keeps its earlier value.
			this.init();
			for (; ; )
			{
				int _xio_itp_v = s.unmarshalUInt1();
				int _xio_itp_t = _xio_itp_v & 3;
				// The tag's upper bits pick the field. The low two bits tell the reader, or
				// unmarshalSkipVar for unknown numbers, how the value is laid out. A repeated
				// field ends with its last value.
				switch (_xio_itp_v >> 2)
				{
					case 0:
						return s;
					case 1:
						{
							this.roleId = s.unmarshalLong(_xio_itp_t);
							break;
						}
					case 2:
						{
							this.isReConnect = s.unmarshalInt(_xio_itp_t);
							break;
						}
					case 3:
						{
							this.bagVersion = s.unmarshalInt(_xio_itp_t);
							break;
						}
					case 4:
						{
							this.appearanceVersion = s.unmarshalInt(_xio_itp_t);
							break;
						}
					case 5:
						{
							this.stageVersion = s.unmarshalInt(_xio_itp_t);
							break;
						}
					case 6:
						{
							this.petVersion = s.unmarshalInt(_xio_itp_t);
							break;
						}
					case 7:
						{
							this.newPetVersion = s.unmarshalInt(_xio_itp_t);
							break;
						}
					case 8:
						{
							this.os = s.unmarshalInt(_xio_itp_t);
							break;
						}
					case 9:
						{
							this.platform = s.unmarshalString(_xio_itp_t);
							break;
						}
					case 10:
						{
							this.mac = s.unmarshalString(_xio_itp_t);
							break;
						}
					case 62:
						{
							this.pIndex = s.unmarshalInt(_xio_itp_t);
							break;
						}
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
