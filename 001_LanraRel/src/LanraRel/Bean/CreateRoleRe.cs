/*
 * Carries a 64-bit roleid, a nested RoleInfo bean and a retcode as fields 1 to 3, plus pIndex as
 * field 62. marshal writes roleid and retcode only when nonzero, and drops the nested bean when it
 * adds almost nothing. unmarshal replaces roleinfo through init and decodes into that new
 * instance.
 */
using System;

namespace LanraRel.Bean
{
	public class CreateRoleRe : IBean
	{
		public const int BEAN_TYPE = 22;
		public int pIndex;

		public long roleid;

		public RoleInfo roleinfo;

		public int retcode;

		public CreateRoleRe(long roleid, RoleInfo roleinfo, int retcode)
		{
			this.roleid = roleid;
			// The argument is passed to assign rather than stored, so this object holds its own
			// RoleInfo instance.
			this.roleinfo = RoleInfo.create();
			if (roleinfo != null)
			{
				this.roleinfo.assign(ref roleinfo);
			}
			this.retcode = retcode;
		}

		public CreateRoleRe()
		{
			roleinfo = RoleInfo.create();
		}

		public virtual void reset()
		{
			roleid = 0L;
			roleinfo.reset();
			retcode = 0;
		}

		public virtual void assign(ref CreateRoleRe b)
		{
			roleid = b.roleid;
			roleinfo.assign(ref b.roleinfo);
			retcode = b.retcode;
		}

		public virtual int Type()
		{
			return BEAN_TYPE;
		}

		public virtual int reType()
		{
			return 0;
		}

		public virtual int initSize()
		{
			return 64;
		}

		public virtual int getPIndex()
		{
			return pIndex;
		}

		public virtual void setPIndex(int pIndex)
		{
			this.pIndex = pIndex;
		}

		public virtual int maxSize()
		{
			return 256;
		}

		public virtual void init()
		{
			roleinfo = RoleInfo.create();
		}

		public static CreateRoleRe create()
		{
			var o = new CreateRoleRe();
			return o;
		}

		public virtual OctetsStream marshal(OctetsStream s)
		{
			if (roleid != 0L)
			{
				s.marshal1(4).marshal(roleid);
			}

			// Tag 10 is field 2 with kind 2. If fewer than 3 bytes were added since a, resize cuts
			// the stream back to a, removing the field entirely.
			var a = s.size();
			roleinfo.marshal(s.marshal1(10));
			if (s.size() - a < 3)
			{
				s.resize(a);
			}

			if (retcode != 0)
			{
				s.marshal1(12).marshal(retcode);
			}

			if (pIndex != 0)
			{
				s.marshal1(248).marshal(pIndex);
			}

			return s.marshal1(0);
		}

		public virtual OctetsStream unmarshal(OctetsStream s)
		{
			init();

			for (; ; )
			{
				var a = s.unmarshalUInt1();

				var b = a & 3;

				switch (a >> 2)
				{
					case 0:
						return s;
					case 1:
						roleid = s.unmarshalLong(b);
						break;
					case 2:
						s.unmarshalBean(roleinfo, b);
						break;
					case 3:
						retcode = s.unmarshalInt(b);
						break;
					case 62:
						pIndex = s.unmarshalInt(b);
						break;
					default:
						s.unmarshalSkipVar(b);
						break;
				}
			}
		}
	}
}
