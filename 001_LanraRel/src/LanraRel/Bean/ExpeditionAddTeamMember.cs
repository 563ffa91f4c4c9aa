/*
 * Carries one 64-bit role id plus pIndex as tagged fields on an OctetsStream. roleRid goes out as
 * id 1 through the long overload of marshal and is read back with unmarshalLong. pIndex uses id
 * 62, and a zero byte closes the bean.
 */
using System;
using LanraRel;
using LanraRel.Bean;

namespace LanraRel.Bean
{
	/// <summary>
	/// 添加远征队成员
	/// </summary>
	public class ExpeditionAddTeamMember : IBean
	{
		public const int BEAN_TYPE = 501;
		public int pIndex;

		/// <summary>
		/// Stored as a long, so the read side must use unmarshalLong for id 1, not unmarshalInt.
		/// </summary>
		public long roleRid;

		public ExpeditionAddTeamMember(long roleRid)
		{
			this.roleRid = roleRid;
		}

		public ExpeditionAddTeamMember()
		{
		}

		public void reset()
		{
			this.roleRid = 0;
		}

		public void assign(ref ExpeditionAddTeamMember b)
		{
			this.roleRid = b.roleRid;
		}

		public int Type()
		{
			return BEAN_TYPE;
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
			return 256;
		}

		public void init()
		{
		}

		public static ExpeditionAddTeamMember create()
		{
			ExpeditionAddTeamMember bean = new LanraRel.Bean.ExpeditionAddTeamMember();
			return bean;
		}

		public OctetsStream marshal(OctetsStream s)
		{
			// A roleRid of 0 is not written. The reader cannot tell it apart from an absent field.
			if(this.roleRid != 0)
			{
				s.marshal1(4).marshal(this.roleRid);
			}

			if(this.pIndex != 0)
			{
				s.marshal1(248).marshal(this.pIndex);
			}
			return s.marshal1(0);
		}


		public OctetsStream unmarshal(OctetsStream s)
		{
			// init() is empty, so a reused object keeps its old roleRid when id 1 is missing.
			init();
			for(;;)
			{
				int op = s.unmarshalUInt1();
				int type = op & 3;
				switch(op >> 2)
				{
				case 0:
					return s;
				case 1:
					this.roleRid = s.unmarshalLong(type);


					break;

				case 62:
					this.pIndex = s.unmarshalInt(type);
					break;

				default:
					s.unmarshalSkipVar(type);
					break;
				}
			}
		}
	}


}
