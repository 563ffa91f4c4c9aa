/*
 * Carries a list of long role keys and a list of RoleInfo values as a bean that moves through an
 * OctetsStream. Each list is written only when it is non-empty, as a container: a two-byte header,
 * the element count, then each element. unmarshal first gives both lists new instances, then fills
 * them from the stream. pIndex travels as field 62.
 */
using System;
using LanraRel.Bean;
using System.Collections.Generic;

namespace LanraRel.Bean
{
	public class RoleListRe : IBean
	{
		public const int BEAN_TYPE = 23;

		public int pIndex;

		public List<long> roleKeys;
		public List<RoleInfo> roleValues;

		public RoleListRe(ICollection<long> roleKeys, ICollection<RoleInfo> roleValues)
		{
			this.roleKeys = new List<long> ();
			if (null != roleKeys)
				this.roleKeys.AddRange(roleKeys);

			this.roleValues = new List<RoleInfo> ();
			if (null != roleValues)
				this.roleValues.AddRange(roleValues);
		}

		public RoleListRe()
		{
			roleKeys = new List<long> ();
			roleValues = new List<RoleInfo> ();
		}

		public void reset()
		{
			roleKeys.Clear();
			roleValues.Clear();
		}

		/// <summary>
		/// Refills this object's own lists in place. The RoleInfo entries are the same objects as
		/// in b, not clones.
		/// </summary>
		public void assign(ref RoleListRe b)
		{
			roleKeys.Clear();
			if (null != b.roleKeys)
				roleKeys.AddRange(b.roleKeys);

			roleValues.Clear();
			if (null != b.roleValues)
				roleValues.AddRange(b.roleValues);
		}

		// 一级类型编号
		public int Type() { return RoleListRe.BEAN_TYPE; }
		// xdb二级类型编号，只做Xdb那边兼容性的保留，其他地方不用考虑
		public int reType() { return 0; }
		public int initSize() { return 64; }
		public int getPIndex() { return pIndex; }
		public void setPIndex(int pIndex) { this.pIndex = pIndex; }
		public int maxSize() { return 256; }
		// 清理可能会导致内存泄露的反引用域
		public void init()
		{
			roleKeys = new List<long> ();
			roleValues = new List<RoleInfo> ();
		}

		// IBean 接口
		public static RoleListRe create()
		{
			RoleListRe a = new RoleListRe();
			return a;
		}

		public OctetsStream marshal(OctetsStream s)
		{
			if (null != this.roleKeys && this.roleKeys.Count > 0)
			{
				// 1792 is 0x0700. unmarshal reads the byte 0x07 as field 1 with kind 3
				// (container), then 0x00 as element kind 0 for the long keys.
				s.marshal2(1792).marshalUInt(this.roleKeys.Count); foreach (var _v_ in this.roleKeys) { s.marshal(_v_); }
			}
			if (null != this.roleValues && this.roleValues.Count > 0)
			{
				// 2818 is 0x0B02: field 2 with kind 3, then element kind 2 for nested RoleInfo
				// beans.
				s.marshal2(2818).marshalUInt(this.roleValues.Count); foreach (var _v_ in this.roleValues) { s.marshal(_v_); }
			}
			if (this.pIndex != 0)
			{
				s.marshal1(248).marshal(this.pIndex);
			}
			return s.marshal1(0);
		}

		public OctetsStream unmarshal(OctetsStream s)
		{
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
							this.roleKeys.Clear();
							// A field 1 not sent as a container is skipped. A second header byte
							// with any bit above the low three also causes the value to be
							// skipped, and the list stays empty.
							if (_xio_itp_t != 3) { s.unmarshalSkipVar(_xio_itp_t); break; }
							_xio_itp_v = s.unmarshalUInt1();
							if ((_xio_itp_v >> 3) != 0) { s.unmarshalSkipVarSub(_xio_itp_v); break; }
							_xio_itp_t = _xio_itp_v & 7;
							int _xio_size_ = s.unmarshalUInt();
							// Preallocation is capped at 0x10000 (65536) entries. The loop still
							// reads the full count, so a count of 100000 grows the list to 100000
							// items.
							this.roleKeys.Capacity = _xio_size_ < 0x10000 ? _xio_size_ : 0x10000;
							for (; _xio_size_ > 0; _xio_size_--) { this.roleKeys.Add(s.unmarshalLongKV(_xio_itp_t)); }
							break;
						}
					case 2:
						{
							this.roleValues.Clear();
							if (_xio_itp_t != 3) { s.unmarshalSkipVar(_xio_itp_t); break; }
							_xio_itp_v = s.unmarshalUInt1();
							if ((_xio_itp_v >> 3) != 0) { s.unmarshalSkipVarSub(_xio_itp_v); break; }
							_xio_itp_t = _xio_itp_v & 7;
							int _xio_size_ = s.unmarshalUInt();
							this.roleValues.Capacity = _xio_size_ < 0x10000 ? _xio_size_ : 0x10000;
							// Each element is decoded into a new RoleInfo from create(), so no
							// entry shares an object with another.
							for (; _xio_size_ > 0; _xio_size_--) { this.roleValues.Add(s.unmarshalBeanKV(RoleInfo.create(), _xio_itp_t)); }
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
