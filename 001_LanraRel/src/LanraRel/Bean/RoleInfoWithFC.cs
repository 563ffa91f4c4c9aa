/*
 * Wraps a RoleInfo together with a role id, fighting capacity and last login time, and writes them
 * to an OctetsStream as tagged fields. The constructors and init each create a fresh RoleInfo for
 * this object. assign copies values into that RoleInfo rather than sharing the other object's.
 * marshal nests the RoleInfo's own tagged bytes inside field 1, and unmarshal fills the current
 * instance in place through unmarshalBean.
 */
using System;
using LanraRel.Bean;

namespace LanraRel.Bean
{
	public class RoleInfoWithFC : IBean
	{
		public const int BEAN_TYPE = 2147287302;

		public int pIndex;

		public RoleInfo roleInfo;
		// role id
		public long rid;
		// fighting capacity
		public long fc;
		// 上次登录时刻(服务器时间)
		public long loginMS;

		/// <summary>
		/// The roleInfo argument is copied into a fresh RoleInfo owned by this instance; a null
		/// argument leaves it empty.
		/// </summary>
		public RoleInfoWithFC(RoleInfo roleInfo, long rid, long fc, long loginMS)
		{
			// A null argument leaves the new RoleInfo empty. Otherwise its values are copied, so
			// later changes to the argument do not reach this object.
			this.roleInfo = global::LanraRel.Bean.RoleInfo.create();
			if (null != roleInfo) this.roleInfo.assign(ref roleInfo);
			this.rid = rid;
			this.fc = fc;
			this.loginMS = loginMS;
		}

		public RoleInfoWithFC()
		{
			roleInfo = global::LanraRel.Bean.RoleInfo.create();
		}

		public void reset()
		{
			roleInfo.reset();
			this.rid = 0;
			this.fc = 0;
			this.loginMS = 0;
		}

		public void assign(ref RoleInfoWithFC b)
		{
			roleInfo.assign(ref b.roleInfo);
			this.rid = b.rid;
			this.fc = b.fc;
			this.loginMS = b.loginMS;
		}

		// 一级类型编号
		public int Type() { return RoleInfoWithFC.BEAN_TYPE; }
		// xdb二级类型编号，只做Xdb那边兼容性的保留，其他地方不用考虑
		public int reType() { return 0; }
		public int initSize() { return 64; }
		public int getPIndex() { return pIndex; }
		public void setPIndex(int pIndex) { this.pIndex = pIndex; }
		public int maxSize() { return 256; }
		// 清理可能会导致内存泄露的反引用域
		public void init()
		{
			roleInfo = global::LanraRel.Bean.RoleInfo.create();
		}

		// IBean 接口
		public static RoleInfoWithFC create()
		{
			RoleInfoWithFC a = new RoleInfoWithFC();
			return a;
		}

		public OctetsStream marshal(OctetsStream s)
		{
			{
				// Tag 6 is field 1 with kind 2, a nested bean. An all-default RoleInfo writes only
				// this tag and its own zero byte, which is 2 bytes. Any growth under 3 bytes rolls
				// the stream back, so the field is omitted.
				int _xio_itp_pos_ = s.size();
				roleInfo.marshal(s.marshal1(6));
				if (s.size() - _xio_itp_pos_ < 3)
				{
					s.resize(_xio_itp_pos_);
				}
			}
			if (this.rid != 0)
			{
				s.marshal1(8).marshal(this.rid);
			}
			if (this.fc != 0)
			{
				s.marshal1(12).marshal(this.fc);
			}
			if (this.loginMS != 0)
			{
				s.marshal1(16).marshal(this.loginMS);
			}
			if (this.pIndex != 0)
			{
				s.marshal1(248).marshal(this.pIndex);
			}
			return s.marshal1(0);
		}

		public OctetsStream unmarshal(OctetsStream s)
		{
			// init swaps in a new RoleInfo before decoding, so a stream without field 1 yields an
			// empty one. rid, fc and loginMS keep their prior values when they are absent from the
			// stream.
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
							s.unmarshalBean(roleInfo, _xio_itp_t);
							break;
						}
					case 2:
						{
							this.rid = s.unmarshalLong(_xio_itp_t);
							break;
						}
					case 3:
						{
							this.fc = s.unmarshalLong(_xio_itp_t);
							break;
						}
					case 4:
						{
							this.loginMS = s.unmarshalLong(_xio_itp_t);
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
