/*
 * Wraps one CreateRoleInfo bean as field 1 of a tagged message, plus pIndex as field 62. The
 * wrapper always owns its own roleinfo instance. The constructor passes its argument to assign on
 * a fresh instance, and unmarshal's init swaps in a new instance before decoding into it.
 */
using System;

namespace LanraRel.Bean
{
	public class CreateRole : IBean
	{
		public const int BEAN_TYPE = 21;
		public int pIndex;

		public CreateRoleInfo roleinfo;

		public CreateRole(CreateRoleInfo roleinfo)
		{
			this.roleinfo = CreateRoleInfo.create();
			if (roleinfo != null)
			{
				this.roleinfo.assign(ref roleinfo);
			}
		}

		public CreateRole()
		{
			roleinfo = CreateRoleInfo.create();
		}

		public virtual void reset()
		{
			roleinfo.reset();
		}

		public virtual void assign(ref CreateRole b)
		{
			roleinfo.assign(ref b.roleinfo);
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
			roleinfo = CreateRoleInfo.create();
		}

		public static CreateRole create()
		{
			var o = new CreateRole();
			return o;
		}

		public virtual OctetsStream marshal(OctetsStream s)
		{
			// Tag 6 is field 1 with kind 2. A CreateRoleInfo with every field zero or empty writes
			// only its zero terminator, so tag plus terminator adds 2 bytes. Fewer than 3 new
			// bytes therefore means nothing was set, and resize drops the whole field.
			var a = s.size();
			roleinfo.marshal(s.marshal1(6));
			if (s.size() - a < 3)
			{
				s.resize(a);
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
						s.unmarshalBean(roleinfo, b);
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
