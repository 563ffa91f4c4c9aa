/*
 * Reply bean of type 2123 with a result code and two lists of RoleInfoWithFC beans, which differ
 * on the wire only by tag (2 and 3). The constructors, reset and init keep both lists non-null.
 * marshal writes just the non-empty lists and non-zero ints ahead of a zero end byte. unmarshal
 * recreates the lists through init before reading tags in any order.
 */
using System;
using System.Collections.Generic;
namespace LanraRel.Bean
{
	public class GetGuildDefendRoleRe : IBean
	{
		public const int BEAN_TYPE = 2123;
		public int pIndex;
		public int ret;
		public List<RoleInfoWithFC> defendRoles;
		public List<RoleInfoWithFC> defendCellarRoles;
		/// <summary>
		/// Each list is built fresh and filled from its argument, so a null argument becomes an
		/// empty list.
		/// </summary>
		public GetGuildDefendRoleRe(int ret, ICollection<RoleInfoWithFC> defendRoles, ICollection<RoleInfoWithFC> defendCellarRoles)
		{
			this.ret = ret;
			this.defendRoles = new List<RoleInfoWithFC>();
			if (defendRoles != null)
			{
				this.defendRoles.AddRange(defendRoles);
			}
			this.defendCellarRoles = new List<RoleInfoWithFC>();
			if (defendCellarRoles != null)
			{
				this.defendCellarRoles.AddRange(defendCellarRoles);
			}
		}
		public GetGuildDefendRoleRe()
		{
			this.defendRoles = new List<RoleInfoWithFC>();
			this.defendCellarRoles = new List<RoleInfoWithFC>();
		}
		public void reset()
		{
			this.ret = 0;
			this.defendRoles.Clear();
			this.defendCellarRoles.Clear();
		}
		/// <summary>
		/// b's entries are copied into this object's existing lists, so the two objects never share
		/// a List instance. pIndex stays as it was.
		/// </summary>
		public void assign(ref GetGuildDefendRoleRe b)
		{
			this.ret = b.ret;
			this.defendRoles.Clear();
			if (b.defendRoles != null)
			{
				this.defendRoles.AddRange(b.defendRoles);
			}
			this.defendCellarRoles.Clear();
			if (b.defendCellarRoles != null)
			{
				this.defendCellarRoles.AddRange(b.defendCellarRoles);
			}
		}
		public int Type()
		{
			return 2123;
		}
		public int reType()
		{
			return 0;
		}
		public int initSize()
		{
			return 64;
		}
		public int getPIndex()
		{
			return this.pIndex;
		}
		public void setPIndex(int pIndex)
		{
			this.pIndex = pIndex;
		}
		public int maxSize()
		{
			return 1024;
		}
		public void init()
		{
			this.defendRoles = new List<RoleInfoWithFC>();
			this.defendCellarRoles = new List<RoleInfoWithFC>();
		}
		public static GetGuildDefendRoleRe create()
		{
			return new GetGuildDefendRoleRe();
		}
		public OctetsStream marshal(OctetsStream s)
		{
			if (this.ret != 0)
			{
				s.marshal1(4).marshal(this.ret);
			}
			if (this.defendRoles != null && this.defendRoles.Count > 0)
			{
				// 2818 (0x0B02) is tag 2 with kind 3, plus element kind 2. The 3842 used below
				// differs only in its tag, which is 3.
				s.marshal2(2818).marshalUInt(this.defendRoles.Count);
				for (int i = 0; i < this.defendRoles.Count; i++)
				{
					s.marshal(this.defendRoles[i]);
				}
			}
			if (this.defendCellarRoles != null && this.defendCellarRoles.Count > 0)
			{
				s.marshal2(3842).marshalUInt(this.defendCellarRoles.Count);
				for (int i = 0; i < this.defendCellarRoles.Count; i++)
				{
					s.marshal(this.defendCellarRoles[i]);
				}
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
			while (true)
			{
				int num = s.unmarshalUInt1();
				int num2 = num & 3;
				switch (num >> 2)
				{
				case 0:
					return s;
				case 1:
					this.ret = s.unmarshalInt(num2);
					break;
				case 2:
					this.defendRoles.Clear();
					if (num2 != 3)
					{
						s.unmarshalSkipVar(num2);
					}
					else
					{
						// If the second header byte has any bit set above the low three, the whole
						// value is skipped. Otherwise its low three bits give the element kind
						// passed to unmarshalBeanKV.
						num2 = s.unmarshalUInt1();
						if (num2 >> 3 != 0)
						{
							s.unmarshalSkipVarSub(num2);
						}
						else
						{
							num2 &= 7;
							int num3 = s.unmarshalUInt();
							// The 65536 cap applies only to the preallocation. A count of 100000
							// still adds 100000 entries, and the list grows past the cap.
							this.defendRoles.Capacity = ((num3 < 65536) ? num3 : 65536);
							while (num3 > 0)
							{
								this.defendRoles.Add(s.unmarshalBeanKV(RoleInfoWithFC.create(), num2));
								num3--;
							}
						}
					}
					break;
				case 3:
					this.defendCellarRoles.Clear();
					if (num2 != 3)
					{
						s.unmarshalSkipVar(num2);
					}
					else
					{
						num2 = s.unmarshalUInt1();
						if (num2 >> 3 != 0)
						{
							s.unmarshalSkipVarSub(num2);
						}
						else
						{
							num2 &= 7;
							int num4 = s.unmarshalUInt();
							this.defendCellarRoles.Capacity = ((num4 < 65536) ? num4 : 65536);
							while (num4 > 0)
							{
								this.defendCellarRoles.Add(s.unmarshalBeanKV(RoleInfoWithFC.create(), num2));
								num4--;
							}
						}
					}
					break;
				case 62:
					this.pIndex = s.unmarshalInt(num2);
					break;
				default:
					s.unmarshalSkipVar(num2);
					break;
				}
			}
		}
	}
}
