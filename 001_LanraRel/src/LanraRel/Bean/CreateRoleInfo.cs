/*
 * Holds a name string and three int values (roleGender, roleCarrer, look) as fields 1 to 4 of a
 * tagged message, with pIndex as field 62. It is nested inside CreateRole, whose marshal drops it
 * entirely when it writes nothing but its terminator.
 */
using System;

namespace LanraRel.Bean
{
	public class CreateRoleInfo : IBean
	{
		public const int BEAN_TYPE = 2147287072;
		public int pIndex;

		public string rolename;

		public int roleGender;

		public int roleCarrer;

		public int look;

		/// <summary>
		/// A null name becomes the empty string, as it does in assign and init, so marshal can read
		/// rolename.Length without a null check.
		/// </summary>
		public CreateRoleInfo(string rolename, int roleGender, int roleCarrer, int look)
		{
			this.rolename = rolename ?? string.Empty;
			this.roleGender = roleGender;
			this.roleCarrer = roleCarrer;
			this.look = look;
		}

		public CreateRoleInfo()
		{
			rolename = string.Empty;
		}

		public virtual void reset()
		{
			rolename = string.Empty;
			roleGender = 0;
			roleCarrer = 0;
			look = 0;
		}

		public virtual void assign(ref CreateRoleInfo b)
		{
			rolename = b.rolename ?? string.Empty;
			roleGender = b.roleGender;
			roleCarrer = b.roleCarrer;
			look = b.look;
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
			rolename = string.Empty;
		}

		public static CreateRoleInfo create()
		{
			var o = new CreateRoleInfo();
			return o;
		}

		public virtual OctetsStream marshal(OctetsStream s)
		{
			// Tags are field << 2 | kind: 5 is field 1 with kind 1 for the string, and 8, 12 and
			// 16 are fields 2, 3 and 4 with kind 0. Zero values and an empty name are not written.
			if (rolename.Length > 0)
			{
				s.marshal1(5).marshal(rolename);
			}

			if (roleGender != 0)
			{
				s.marshal1(8).marshal(roleGender);
			}

			if (roleCarrer != 0)
			{
				s.marshal1(12).marshal(roleCarrer);
			}

			if (look != 0)
			{
				s.marshal1(16).marshal(look);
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

				// init resets only rolename, so roleGender, roleCarrer and look keep their prior
				// values when absent from the stream.
				switch (a >> 2)
				{
					case 0:
						return s;
					case 1:
						rolename = s.unmarshalString(b);
						break;
					case 2:
						roleGender = s.unmarshalInt(b);
						break;
					case 3:
						roleCarrer = s.unmarshalInt(b);
						break;
					case 4:
						look = s.unmarshalInt(b);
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
